using Xunit;

public class Stage15Tests
{
    [Fact]
    public void StageFifteenAmidaThenEightKomainuTapsRevealTheSpicesAndTheEndingLeadsToTheClearScreen()
    {
        var output = Play.Run(Play.ToGame + "; tap Door; wait 1; tap DownButton; wait 1; tap ArrowLeft; wait 1; tap LeftButton; wait 1; "
            + "tap LeftButton; wait 1; tap TrashBoxLid; wait 1; tap CyatoraCat; tap TextArea; tap ButtonClose; tap RightButton; wait 1; "
            + string.Concat(System.Linq.Enumerable.Repeat("tap Komainu; ", 8)) + "wait 4; tap Spices; wait 3; tap ButtonClear; wait 1; "
            + string.Concat(System.Linq.Enumerable.Repeat("tap ButtonNext; wait 0.6; ", 7)) + "wait 1; show; tap ButtonNext", "LatestStageNumber=15 TutorialFinish=1 ShowTutorialStory=1");
        Assert.Contains("[sound] SE classroom-door", output);
        var ending = output.Substring(output.LastIndexOf("== MangaScene"));
        Assert.Contains("[sound] SE Owari", ending);
        Assert.Contains("ButtonTitle", ending);
        Assert.Contains("[analytics] ClearStage15", ending);
        Assert.Contains("[ClearText] 名探偵って響きが好きにゃ", ending);
    }
}
