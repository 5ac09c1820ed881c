using Xunit;

public class Stages4To14Tests
{
    [Fact]
    public void StageFourBreadForTheTrashCanShrineAndShopCatsBringsTheBossCatToTheGate()
    {
        var output = Play.Run(Play.ToGame + "; tap Glue; tap ButtonClose; tap Door; wait 1; tap DownButton; wait 1; tap ArrowLeft; wait 1; "
            + "tap LeftButton; wait 1; tap LeftButton; wait 1; tap TrashBoxLid; wait 1; tap Item_1; tap CyatoraCat; tap TextArea; "
            + "tap RightButton; wait 1; tap Taima1; tap ButtonClose; tap Item_1; tap Item_1; tap Item_5; tap Item; tap ButtonClose; "
            + "tap Item_1; tap BlackCat1; tap TextArea; tap Item_2; tap BlackCat2; tap TextArea; tap RightButton; wait 1; tap ArrowDown; wait 1; "
            + "tap RecycleShop; wait 1; tap Item_3; tap GrandmotherCatBody; tap TextArea; tap DownButton; wait 1; tap ArrowRight; wait 1; "
            + "tap Item_4; tap Body; wait 5; tap ButtonClear", "LatestStageNumber=4 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[Text] 試食パンを渡した", output);
        Assert.Contains("[analytics] ClearStage4", output);
        Assert.Contains("== ClearScene", output);
    }

    [Fact]
    public void StageThirteenApplePieFromAppleHoneyButterAndFlourGoesToThePierCat()
    {
        var output = Play.Run(Play.ToGame + "; tap Apple; tap ButtonClose; tap RightButton; wait 1; tap Item_1; tap Bowl; tap TextArea; "
            + "tap CounterDoorQuest; wait 1; tap Panel_1; tap Panel_1; tap Panel_1; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; "
            + "tap Panel_3; tap Panel_3; tap ButtonOK; tap TextArea; tap ButtonBatsu; wait 1; tap CounterDoorClose; tap Honey; tap ButtonClose; "
            + "tap Item_1; tap Bowl; tap TextArea; tap RefrigeratorDoorBottom; tap Milk; tap ButtonClose; tap LeftButton; wait 1; tap Door; wait 1; "
            + "tap DownButton; wait 1; tap ArrowRight; wait 1; tap ArrowRight; wait 1; tap Shellfish; tap ButtonClose; tap LeftButton; wait 1; "
            + "tap ArrowDown; wait 1; tap ArrowLeft; wait 1; tap LeftButton; wait 1; tap Item_2; tap TempleDoorClose; wait 4; tap TextArea; "
            + "tap Item_1; tap GodCat; wait 3; tap ButtonClose; tap RightButton; wait 1; tap RightButton; wait 1; tap ClerkBody; tap TextArea; "
            + "tap ButtonClose; tap LeftButton; wait 1; tap ArrowDown; wait 1; tap ArrowDown; wait 1; tap Door; wait 1; tap RightButton; wait 1; "
            + "tap Item_1; tap Bowl; tap TextArea; tap Item_2; tap Bowl; tap TextArea; wait 4; tap ApplePie; tap ButtonClose; tap LeftButton; wait 1; "
            + "tap Door; wait 1; tap DownButton; wait 1; tap ArrowRight; wait 1; tap ArrowRight; wait 1; tap RightButton; wait 1; "
            + "tap Item_1; tap PeryCat; wait 2; tap ButtonClear", "LatestStageNumber=13 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[Text] アップルパイを手に入れた！", output);
        Assert.Contains("[analytics] ClearStage13", output);
        Assert.Contains("== ClearScene", output);
    }

    [Fact]
    public void StageFourteenTempleSprayThenTheShopBoxMedicineFreesTheTurtle()
    {
        var output = Play.Run(Play.ToGame + "; tap Door; wait 1; tap DownButton; wait 1; tap ArrowLeft; wait 1; tap LeftButton; wait 1; "
            + "tap TempleKey; wait 1; tap Cat_1; tap Color_2; tap Cat_2; tap Color_1; tap Cat_3; tap Color_3; tap ButtonOK; tap TextArea; "
            + "tap ButtonBatsu; wait 1; tap Spray; tap ButtonClose; tap RightButton; wait 1; tap ArrowDown; wait 1; tap ArrowRight; wait 1; "
            + "tap ArrowRight; wait 1; tap Item_1; tap WaruCatObject; wait 3; tap TextArea; tap LeftButton; wait 1; tap ArrowDown; wait 1; "
            + "tap RecycleShop; wait 1; tap Box1; wait 1; tap Panel_1; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; tap ButtonOK; "
            + "tap TextArea; tap ButtonBatsu; wait 1; tap Box2; tap ButtonClose; tap DownButton; wait 1; tap ArrowRight; wait 1; tap ArrowRight; wait 1; "
            + "tap Item_2; tap TurtleBody1; wait 3; tap TextArea; tap TurtleBody1; wait 2; tap ButtonClear", "LatestStageNumber=14 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[Text] カメに薬を使った", output);
        Assert.Contains("[analytics] ClearStage14", output);
        Assert.Contains("== ClearScene", output);
    }
}
