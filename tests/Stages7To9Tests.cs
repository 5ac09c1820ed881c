using Xunit;

public class Stages7To9Tests
{
    [Fact]
    public void StageSevenShelfOrderFromTheHoneyBugsThenToiletPaperForTheBossCat()
    {
        var output = Play.Run(Play.ToGame + "; tap ShelfDoor1; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_3; tap Panel_3; tap Panel_4; tap ButtonOK; tap ButtonBatsu; "
            + "tap ShelfDoor1; tap ToiletPaper; tap ButtonClose; tap RightButton; tap CounterDoorClose; tap Honey; tap ButtonClose; "
            + "tap LeftButton; tap Door; tap DownButton; tap ArrowLeft; tap LeftButton; tap Item_2; tap TreeHoleCollider; "
            + "tap RightButton; tap PublicToiletDoorClose; wait 2; tap Item_1; tap Body; wait 6; tap ButtonClear",
            "LatestStageNumber=7 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[Text] 穴にハチミツを流し込んだ", output);
        Assert.Contains("[analytics] ClearStage7", output);
        Assert.Contains("== ClearScene", output);
    }

    [Fact]
    public void StageEightWineForThePierCatThenCode1735GivesTheClothForTheGrandmother()
    {
        var output = Play.Run(Play.ToGame + "; tap Door; tap DownButton; tap ArrowLeft; tap LeftButton; tap LeftButton; "
            + "tap TrashBoxLid; tap CyatoraCat; tap TextArea; tap ButtonClose; tap RightButton; tap RightButton; tap ArrowDown; "
            + "tap ArrowRight; tap ArrowRight; tap RightButton; tap Item_1; tap Body1; tap Wine; tap ButtonBatsu; tap LeftButton; tap LeftButton; "
            + "tap WoodBox1; tap Panel_1; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; "
            + "tap Panel_3; tap Panel_3; tap Panel_3; tap Panel_4; tap Panel_4; tap Panel_4; tap Panel_4; tap Panel_4; tap ButtonOK; tap ButtonBatsu; "
            + "tap WoodBox2; tap ButtonClose; tap ArrowDown; tap RecycleShop; tap Item_1; tap GrandmotherCatBody; wait 1; tap ButtonClear",
            "LatestStageNumber=8 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[Text] 布を手に入れた！", output);
        Assert.Contains("[analytics] ClearStage8", output);
        Assert.Contains("== ClearScene", output);
    }

    [Fact]
    public void StageNineCode5180GivesTheTankThenSeawaterInTheDrainFloatsTheKey()
    {
        var output = Play.Run(Play.ToGame + "; tap Door; tap DownButton; tap ArrowRight; tap DoorClose; "
            + "tap Panel_1; tap Panel_1; tap Panel_1; tap Panel_1; tap Panel_1; tap Panel_2; "
            + "tap Panel_3; tap Panel_3; tap Panel_3; tap Panel_3; tap Panel_3; tap Panel_3; tap Panel_3; tap Panel_3; tap ButtonOK; tap ButtonBatsu; "
            + "tap PoriTank; tap ButtonClose; tap ArrowRight; tap Item_1; tap SeaCollider; tap ButtonClose; "
            + "tap LeftButton; tap ArrowDown; tap ArrowLeft; tap DrainOutlet; tap Item_2; tap Water; wait 3; tap Key; wait 1; tap ButtonClear",
            "LatestStageNumber=9 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[Text] 海水の入ったポリタンクを手に入れた！", output);
        Assert.Contains("[analytics] ClearStage9", output);
        Assert.Contains("== ClearScene", output);
    }
}
