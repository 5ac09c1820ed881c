/*
 * Drives the console player end to end through Play.Run and checks its printed log. The tests
 * cover a stage 1 clear, hints and answers unlocked by rewarded videos, the menu when no video is
 * available, English text under an English locale, and moving between rooms after the tutorial.
 * Each test seeds a fresh save from prefs and then searches the output for marker lines such as
 * "== Scene", "[Text]" and "tap: " listings.
 */
using System.Linq;
using Xunit;

public class GameTests
{
    [Fact]
    public void StageOneIsClearedInTheNextRoom()
    {
        var output = Play.Run(Play.ToStageOne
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
        // Splitting on the marker and subtracting one counts its occurrences, so exactly two
        // videos must play: one for the hint and one for the answer. Reopening the hint later must
        // not ask for a third.
        Assert.Equal(2, output.Split("[ad] rewarded video watched").Length - 1);
        Assert.Contains("Honey", output.Substring(output.LastIndexOf("scene: GameScene")));
    }

    [Fact]
    public void NoVideoPopupWhenNoneIsAvailable()
    {
        var output = Play.Run(Play.ToGame + "; tap MenuButton; tap ButtonShowHint; show", "LatestStageNumber=7", rewardedVideo: "none");
        Assert.DoesNotContain("== HintScene", output);
        Assert.Contains("ButtonClose", output.Substring(output.LastIndexOf("scene: MenuScene")));
        // The trailing comma stops ButtonShowHint and ButtonShowAnswer from matching, so only a
        // listed ButtonShow counts.
        Assert.DoesNotContain("ButtonShow,", output.Substring(output.LastIndexOf("scene: MenuScene")));
    }

    [Fact]
    public void EnglishPhoneClearsStageOneInEnglish()
    {
        var output = Play.Run(Play.ToStageOne
            + "; tap PiggyBank1; tap RightButton; tap Table; wait 3; tap ButtonClear", "LatestStageNumber=1 TutorialFinish=1 ShowTutorialStory=1", lang: "en_US.UTF-8");
        Assert.Contains("[RequestText] Please bring me a desk, meow", output);
        Assert.Contains("[Text] It's a piggy bank", output);
        Assert.Contains("[ClearText] Thank you, meow~", output);
    }

    [Fact]
    public void TutorialThenArrowsRoundTheRoomsContinuedTextAndBackFromTheMenu()
    {
        var moves = "tap Door; tap DownButton; tap BuchiCat; tap TextArea; tap RecycleShop; tap DownButton; tap ArrowLeft; tap RightButton; tap LeftButton; tap LeftButton; tap MenuButton; tap ButtonBack";
        // The Replace puts "wait 1; show" after every move but the last, which gets the final
        // show. With the show before the tutorial, that makes 13 listings, one for each expected
        // entry below.
        var output = Play.Run(Play.ToGame + "; show; tap Tutorial1; tap Tutorial2; " + moves.Replace("; ", "; wait 1; show; ") + "; show",
            "LatestStageNumber=15 ShowTutorialStory=1");
        // Takes the first name from each "tap: " line, with its comma trimmed, as the sign of
        // which screen is up.
        var rooms = output.Split('\n').Where(l => l.StartsWith("tap: ")).Select(l => l.Split(' ')[1].TrimEnd(',')).ToArray();
        Assert.Equal(new[] { "ShelfDoor1", "Cactus", "ArrowDown", "ArrowDown", "ArrowDown", "ClotheRed", "ArrowDown", "ArrowDown", "ClerkBody", "ArrowDown", "TempleDoorClose", "ButtonBack", "TempleDoorClose" }, rooms);
        Assert.Contains("Tutorial1", output.Split('\n').First(l => l.StartsWith("tap: ")));
        Assert.Contains("[Text] あんな見た目なのに意外と情けないにゃ？", output);
    }
}
