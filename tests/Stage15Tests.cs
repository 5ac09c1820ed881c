using Xunit;

public class Stage15Tests
{
    [Fact]
    public void StageFifteenAmidaThenEightKomainuTapsRevealTheSpicesAndTheEndingEndsAtTheTitle()
    {
        var output = Play.Run(Play.ToGame + "; tap Door; wait 1; tap DownButton; wait 1; tap ArrowLeft; wait 1; tap LeftButton; wait 1; "
            + "tap LeftButton; wait 1; tap TrashBoxLid; wait 1; tap CyatoraCat; tap TextArea; tap ButtonClose; tap RightButton; wait 1; "
            + string.Concat(System.Linq.Enumerable.Repeat("tap Komainu; ", 8)) + "wait 4; tap Spices; wait 3; tap ButtonClear; wait 1; "
            + string.Concat(System.Linq.Enumerable.Repeat("tap ButtonNext; wait 0.6; ", 7)) + "wait 1; tap ButtonTitle", "LatestStageNumber=15 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[sound] SE classroom-door", output);
        var ending = output.Substring(output.LastIndexOf("== MangaScene"));
        Assert.Contains("[sound] SE Owari", ending);
        Assert.Contains("== TitleScene", ending);
    }
}
