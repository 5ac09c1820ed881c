using Xunit;

public class Stages2To5Tests
{
    [Fact]
    public void StageTwoStepFromTheStorehouseOpensTheHighShelfForTheFan()
    {
        var output = Play.Run(Play.ToGame + "; tap Basket; tap Key; tap TextArea; tap Door; tap Item_1; tap WarehouseDoor; tap TextArea; "
            + "tap WarehouseDoor; tap Step; tap TextArea; tap Door; tap RightButton; tap Item_1; tap StepCollider; tap ShelfTop; tap Fan; wait 3; tap ButtonClear",
            "LatestStageNumber=2 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[Text] 踏み台を手に入れた！", output);
        Assert.Contains("[analytics] ClearStage2", output);
        Assert.Contains("== ClearScene", output);
    }

    [Fact]
    public void StageThreeOctopusFromTheToiletGrassBuysTheMouseItsTakoyaki()
    {
        var output = Play.Run(Play.ToGame + "; tap Door; tap DownButton; tap ArrowLeft; tap LeftButton; tap LeftButton; tap Body; tap LeftButton; tap ClerkBody; "
            + "tap RightButton; tap RightButton; tap RightButton; tap Octopus; tap TextArea; tap RightButton; tap Item_1; tap ClerkBody; tap Machine2; tap TextArea; "
            + "tap RightButton; tap Item_1; tap Body; wait 3; tap ButtonClear",
            "LatestStageNumber=3 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[Text] たこ焼きを手に入れた！", output);
        Assert.Contains("[analytics] ClearStage3", output);
        Assert.Contains("== ClearScene", output);
    }

    [Fact]
    public void StageFiveFlowerCodeOnThePiggyBankBuysTheSprayThatFreesTheStorehouseHammer()
    {
        var output = Play.Run(Play.ToGame + "; tap PiggyBank1; tap TextArea; tap PiggyBank2; tap Panel_1; tap Panel_1; tap Panel_2; tap Panel_3; tap Panel_3; tap Panel_3; "
            + "tap ButtonOK; tap TextArea; tap Coin; tap TextArea; tap ButtonBatsu; tap Door; tap DownButton; tap RecycleShop; tap Item_1; tap GrandmotherCatBody; "
            + "tap Spray; tap TextArea; tap DownButton; tap ArrowDown; tap Item_1; tap WarehouseDoor; tap WarehouseDoor; tap Hammer; wait 3; tap ButtonClear",
            "LatestStageNumber=5 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[Text] サビ取りスプレーを手に入れた！", output);
        Assert.Contains("[analytics] ClearStage5", output);
        Assert.Contains("== ClearScene", output);
    }

    [Fact]
    public void WrongCodeOnThePiggyBankPanelsSaysHazureAndResetsThem()
    {
        var output = Play.Run(Play.ToGame + "; tap PiggyBank1; tap TextArea; tap PiggyBank2; tap Panel_1; tap ButtonOK; tap TextArea; "
            + "tap Panel_1; tap Panel_1; tap Panel_2; tap Panel_3; tap Panel_3; tap Panel_3; tap ButtonOK",
            "LatestStageNumber=5 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[Text] ハズレにゃ", output);
        // Had the panels kept their values, the first one would now show 3, not 2.
        Assert.Contains("[Text] 正解にゃ", output.Substring(output.IndexOf("ハズレにゃ")));
    }
}
