using Xunit;

public class Stages6To10Tests
{
    [Fact]
    public void StageSixHoppingForTheFallenCatAndTheFenceHeightsOpenTheGateToTheParasol()
    {
        var output = Play.Run(Play.ToGame + "; tap Door; tap DownButton; tap ArrowLeft; tap RightButton; tap RightButton; tap Hopping; tap ButtonClose; "
            + "tap LeftButton; tap Item_1; tap BlackCat1; tap LeftButton; tap ArrowDown; tap ArrowRight; "
            + "tap KeyQuest; tap Button1; tap Button1; tap Button3; tap ButtonOK; tap ButtonBatsu; tap GateLeft; wait 2; "
            + "tap ArrowRight; tap Umbrella; wait 3; tap ButtonClear", "LatestStageNumber=6 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[Text] ありがとにゃ！これさえあれば僕も飛べるネコにゃ！", output);
        Assert.Contains("[analytics] ClearStage6", output);
        Assert.Contains("== ClearScene", output);
    }

    [Fact]
    public void StageTenBinocularsOnTheAirshipZebraInTheSinkAndTheKeyDugUnderTheCactusGoToTheBlackCat()
    {
        var output = Play.Run(Play.ToGame + "; tap Door; tap DownButton; tap ArrowLeft; tap LeftButton; tap Binoculars; tap ButtonClose; "
            + "tap RightButton; tap ArrowDown; tap ArrowRight; tap ArrowRight; tap Scoop; tap ButtonClose; "
            + "tap Item_2; tap HoleCollider; tap HoleCollider; tap HoleCollider; tap HoleCollider; tap ButtonBatsu; "
            + "tap LeftButton; tap ArrowDown; tap ArrowLeft; tap RightButton; tap Item_1; tap Airship; tap ButtonBatsu; "
            + "tap LeftButton; tap ArrowDown; tap ArrowDown; tap Door; tap RightButton; tap CounterDoorQuestST10; "
            + "tap Panel_1; tap Panel_1; tap Panel_1; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; tap Panel_2; "
            + "tap Panel_3; tap Panel_4; tap Panel_4; tap Panel_4; tap Panel_4; tap Panel_4; tap ButtonOK; tap ButtonBatsu; "
            + "tap MemoBlack; tap ButtonBatsu; tap LeftButton; tap Door; tap Cactus; wait 1; tap CactusShadow; "
            + "tap Item_2; tap Shadow; tap Shadow; tap Shadow; tap Shadow; tap Key; tap ButtonClose; tap ButtonBatsu; "
            + "tap DownButton; tap ArrowRight; tap ArrowRight; tap RightButton; tap KuroCat; tap Item_3; tap KuroCat; wait 3; tap ButtonClear",
            "LatestStageNumber=10 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[Text] カギを手に入れた！", output);
        Assert.Contains("[analytics] ClearStage10", output);
        Assert.Contains("== ClearScene", output);
    }
}
