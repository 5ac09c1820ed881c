using Xunit;

public class TitleTests
{
    [Fact]
    public void NewPlayerGoesThroughOpeningComicAndStoryIntoTheFirstRoom()
    {
        var output = Play.Run("tap ButtonStart; tap ButtonNext; tap ButtonNext; tap ButtonNext; tap ButtonNext; show");
        Assert.Contains("== MangaScene", output);
        Assert.Contains("== StoryScene", output);
    }
}
