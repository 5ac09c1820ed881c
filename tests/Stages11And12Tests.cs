using Xunit;

public class Stages11And12Tests
{
    [Fact]
    public void StageElevenBootsFishedForTheBeachCatGiveTheHookForTheLegendRod()
    {
        var output = Play.Run(Play.ToGame + "; tap Door; tap DownButton; tap ArrowLeft; tap PublicToiletDoorClose; tap FishingRod; tap ButtonClose; "
            + "tap ArrowDown; tap ArrowRight; tap ArrowRight; tap RightButton; tap Item_1; tap SeaCollider; wait 3; tap ButtonClose; "
            + "tap Item_1; tap SeaCollider; wait 3; tap ButtonClose; tap LeftButton; tap Item_3; tap BootsCat1; wait 3; tap ButtonClose; "
            + "tap Item_1; tap Item_1; tap Item_4; tap Item; tap ButtonClose; tap RightButton; tap Item_1; tap SeaCollider; wait 6; tap ButtonClear",
            "LatestStageNumber=11 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[Text] 伝説の釣りざおを手に入れた！", output);
        Assert.Contains("[analytics] ClearStage11", output);
        Assert.Contains("== ClearScene", output);
    }

    [Fact]
    public void StageTwelveSeagullChasedFromShopToToiletBenchStallAndShopAgainIsCaughtOnTheBeach()
    {
        var output = Play.Run(Play.ToGame + "; tap Door; tap DownButton; tap Seagull; wait 2; tap ArrowLeft; tap Seagull; wait 2; "
            + "tap LeftButton; tap LeftButton; tap Seagull; wait 2; tap LeftButton; tap FoodStallCloth; wait 2; "
            + "tap RightButton; tap RightButton; tap RightButton; tap ArrowDown; tap Seagull; wait 2; tap ArrowRight; tap ArrowRight; "
            + "tap Seagull; wait 2; tap ButtonClear", "LatestStageNumber=12 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[analytics] ClearStage12", output);
        Assert.Contains("== ClearScene", output);
    }
}
