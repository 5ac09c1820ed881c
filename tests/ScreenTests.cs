/*
 * Checks screens outside the rooms through Play.Run: paging through the stage comic and its
 * synopsis, the story's one-time tutorial and its typed text, what a first clear unlocks compared
 * with a replay, and when interstitial ads appear. Two tests reuse one save file across runs, so
 * what the first run writes is what the second run reads.
 */
using System.IO;
using System.Linq;
using Xunit;

public class ScreenTests
{
    [Fact]
    public void StageComicGoesBackAndForwardAndShowsTheSynopsis()
    {
        var output = Play.Run("tap ButtonStart; tap ButtonStory; tap ButtonNext; show; tap ButtonReturn; show; "
            + "tap ButtonSynopsis; tap ButtonClose; tap ButtonNext; tap ButtonNext", "LatestStageNumber=3");
        // Each chunk after the split begins just after a MangaScene show, so line [1] is the first
        // line of that listing. The second page must offer ButtonReturn, and the first page,
        // reached by going back, must not.
        var shows = output.Split("scene: MangaScene");
        Assert.Contains("ButtonReturn", shows[1].Split('\n')[1]);
        Assert.DoesNotContain("ButtonReturn", shows[2].Split('\n')[1]);
        Assert.Contains("[Text] 海賊たちに勘違いをされ捕まってしまった白ねこ。", output);
        Assert.Equal("== StoryScene", output.Split('\n').Last(l => l.StartsWith("==")));
    }

    [Fact]
    public void StoryShowsItsTutorialOnceThenTypesLineByLine()
    {
        var save = Play.NewSave();
        File.WriteAllText(save, "LatestStageNumber=7");
        Assert.Contains("Tutorial1", Play.Run("tap ButtonStart; show; tap Tutorial1; tap Tutorial2", saveFile: save));
        var output = Play.Run("tap ButtonStart; show; tap ButtonStory; tap ButtonNext; tap ButtonNext; tap StoryTextArea; "
            + "tap StoryTextArea; tap StoryTextArea; show; tap StoryTextArea; tap ButtonList", saveFile: save);
        Assert.DoesNotContain("Tutorial1", output);
        // The same story line appears once cut short, ending in a line break, and once in full, so
        // the text is printed while it is still being typed.
        Assert.Contains("[StoryText] 茶色くて大きい猫がこの辺を仕切ってるから探\n", output);
        Assert.Contains("[StoryText] 茶色くて大きい猫がこの辺を仕切ってるから探してきてにゃ！", output);
        Assert.Contains("== StageSelectScene", output);
    }

    static readonly string StageOne = Play.ToStageOne
        + "; tap RightButton; tap Table; wait 3; tap ButtonClear; wait 2; show";

    [Fact]
    public void FirstClearUnlocksTheNextStageAndReplayOffersTheList()
    {
        var save = Play.NewSave();
        File.WriteAllText(save, "LatestStageNumber=1\nTutorialFinish=1\nShowTutorialStory=1");
        var first = Play.Run(StageOne + "; tap ButtonNext", saveFile: save);
        Assert.Contains("tap: ButtonNext", first);
        Assert.Equal("== MangaScene", first.Split('\n').Last(l => l.StartsWith("==")));
        Assert.Contains("LatestStageNumber=2", File.ReadAllText(save));
        // Replaces the opening tap so the run goes through the stage list to stage 1, and ends
        // with ButtonList instead of ButtonNext.
        var replay = Play.Run(StageOne.Replace("tap ButtonStart;", "tap ButtonStart; tap ButtonList; tap Stage_1/ListName;") + "; tap ButtonList", saveFile: save);
        Assert.Contains("[ClearText] ありがとにゃ～", replay);
        Assert.Contains("tap: ButtonList", replay);
        Assert.DoesNotContain("[analytics]", replay);
        Assert.Equal("== StageSelectScene", replay.Split('\n').Last(l => l.StartsWith("==")));
    }

    [Fact]
    public void InterstitialAfterThreeReturnsFromTheMenuAndAfterTwoReturnsToTheApp()
    {
        var prefs = "LatestStageNumber=7 TutorialFinish=1 ShowTutorialStory=1";
        var menu = Play.Run(Play.ToGame + "; tap MenuButton; tap ButtonBack; tap MenuButton; tap ButtonBack", prefs);
        Assert.DoesNotContain("interstitial", menu);
        // Each run gets its own new save, so nothing carries over between runs. Two menu returns
        // show no interstitial but three do; likewise, one pause and resume shows none but two do.
        menu = Play.Run(Play.ToGame + "; tap MenuButton; tap ButtonBack; tap MenuButton; tap ButtonBack; tap MenuButton; tap ButtonBack", prefs);
        Assert.Contains("[ad] interstitial shown", menu);
        Assert.DoesNotContain("interstitial", Play.Run(Play.ToGame + "; pause; resume", prefs));
        Assert.Contains("[ad] interstitial shown", Play.Run(Play.ToGame + "; pause; resume; pause; resume", prefs));
    }
}
