using Xunit;

public class GameTests
{
    [Fact]
    public void StageOneIsClearedInTheNextRoom()
    {
        var output = Play.Run(Play.ToGame.Replace("tap ButtonNext; tap ButtonNext;", "tap ButtonNext; tap ButtonNext; tap ButtonNext; tap ButtonNext;")
            + "; tap RightButton; tap Table; wait 3; tap ButtonClear; show", "LatestStageNumber=1 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("== ClearScene", output);
        Assert.Contains("[analytics] ClearStage1", output);
        Assert.Contains("[ClearText] ありがとにゃ～", output);
    }

    [Fact]
    public void HintAfterVideoThenAnswerAndBackToTheSameRoom()
    {
        var output = Play.Run(Play.ToGame + "; tap RightButton; tap MenuButton; tap ButtonShowHint; tap ButtonShow; tap ButtonBack; "
            + "tap ButtonShowAnswer; tap ButtonShow; tap ButtonBack; tap ButtonShowHint; tap ButtonBack; tap ButtonBack; show",
            "LatestStageNumber=7 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[Text] トイレに強そうな猫がいますが", output);
        Assert.Contains("[Text] 流しの扉を開けてハチミツを手に入れます。", output);
        Assert.Equal(2, output.Split("[ad] rewarded video watched").Length - 1);
        Assert.Contains("Honey", output.Substring(output.LastIndexOf("scene: GameScene")));
    }

    [Fact]
    public void NoVideoPopupWhenNoneIsAvailable()
    {
        var output = Play.Run(Play.ToGame + "; tap MenuButton; tap ButtonShowHint; show", "LatestStageNumber=7", rewardedVideo: "none");
        Assert.DoesNotContain("== HintScene", output);
        Assert.Contains("ButtonClose", output.Substring(output.LastIndexOf("scene: MenuScene")));
        Assert.DoesNotContain("ButtonShow,", output.Substring(output.LastIndexOf("scene: MenuScene")));
    }

    [Fact]
    public void EnglishPhoneClearsStageOneInEnglish()
    {
        var output = Play.Run(Play.ToGame.Replace("tap ButtonNext; tap ButtonNext;", "tap ButtonNext; tap ButtonNext; tap ButtonNext; tap ButtonNext;")
            + "; tap PiggyBank1; tap RightButton; tap Table; wait 3; tap ButtonClear", "LatestStageNumber=1 TutorialFinish=1 ShowTutorialStory=1", lang: "en_US.UTF-8");
        Assert.Contains("[RequestText] Please bring me a desk, meow", output);
        Assert.Contains("[Text] It's a piggy bank", output);
        Assert.Contains("[ClearText] Thank you, meow~", output);
    }
}
