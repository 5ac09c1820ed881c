/*
 * Scripts taps through Play.Run and checks the printed scene text; tests that pass one save file
 * across runs treat each run as a new launch.
 */
using System.IO;
using Xunit;

public class TitleTests
{
    [Fact]
    public void NewPlayerGoesThroughOpeningComicAndStoryIntoTheFirstRoom()
    {
        // The four ButtonNext taps page the comic, then come two tutorial taps and two story taps
        // before OK.
        var output = Play.Run("tap ButtonStart; tap ButtonNext; tap ButtonNext; tap ButtonNext; tap ButtonNext; tap Tutorial1; tap Tutorial2; "
            + "tap StoryTextArea; tap StoryTextArea; tap ButtonOK; show");
        Assert.Contains("== MangaScene", output);
        Assert.Contains("[RequestText] 机を取ってきて欲しいにゃ", output);
        Assert.Contains("== GameScene", output);
        // Searching after "scene: GameScene" checks that Tutorial1 appears in the first room
        // itself.
        Assert.Contains("Tutorial1", output.Substring(output.IndexOf("scene: GameScene")));
    }

    [Fact]
    public void ReviewPopupOnEveryThirdLaunchUntilDeclined()
    {
        var save = Play.NewSave();
        Assert.DoesNotContain("ButtonNotShow", Play.Run("show", saveFile: save));
        Play.Run("show", saveFile: save);
        // The third launch on this save is the first to offer ButtonNotShow, and the tap declines
        // it.
        Assert.Contains("ButtonNotShow", Play.Run("show; tap ButtonNotShow", saveFile: save));
        for (int i = 0; i < 2; i++) Play.Run("show", saveFile: save);
        // This sixth launch would be due a popup, so its absence shows the decline was kept.
        Assert.DoesNotContain("ButtonNotShow", Play.Run("show", saveFile: save));
    }

    [Fact]
    public void SoundSwitchIsKeptAcrossLaunches()
    {
        var save = Play.NewSave();
        Play.Run("tap SoundSwitch", saveFile: save);
        Assert.DoesNotContain("[sound] BGM", Play.Run("tap ButtonOtherApp", saveFile: save));
    }

    [Fact]
    public void ContinuePopupErasesTheSave()
    {
        var save = Play.NewSave();
        File.WriteAllText(save, "LatestStageNumber=7\nHintOpen7=1");
        var output = Play.Run("tap ButtonNewGame; tap ButtonYes", saveFile: save);
        Assert.Contains("== MangaScene", output);
        // Only the stage number is left, reset to 1, with the hint entry gone.
        Assert.Equal("LatestStageNumber=1", File.ReadAllText(save).Trim());
    }

    [Fact]
    public void ReturningPlayerGoesToTheStoryAndStageSelectHidesLaterStages()
    {
        var output = Play.Run("tap ButtonStart; tap ButtonList; tap ButtonRight", "LatestStageNumber=7");
        Assert.Contains("== StoryScene", output);
        Assert.Contains("[ListName] 助けを呼んできて欲しいにゃ", output);
        // Stage 8, one past the reached stage, is listed with its name masked.
        Assert.Contains("[ListNumber] おねがい 8\n[ListName] ？？？？？", output);
    }
}
