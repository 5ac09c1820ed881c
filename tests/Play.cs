// Runs the console player (stubs/Player) as a player would: typed commands in, what it prints out.
using System;
using System.Diagnostics;
using System.IO;

static class Play
{
    /// <summary>Plays the commands with a save file of its own (seeded with prefs lines such as
    /// "LatestStageNumber=3"), or with the given one to continue an earlier run.</summary>
    public static string Run(string commands, string prefs = "", string saveFile = null, string lang = "ja_JP.UTF-8", string rewardedVideo = "")
    {
        if (saveFile == null) { saveFile = Path.GetTempFileName(); File.WriteAllText(saveFile, prefs.Replace(' ', '\n')); }
        var start = new ProcessStartInfo("dotnet", "Player.dll")
        {
            WorkingDirectory = AppContext.BaseDirectory,
            RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
            StandardOutputEncoding = System.Text.Encoding.UTF8,
        };
        start.Environment["PLAYER_PREFS"] = saveFile;
        start.Environment["LANG"] = lang;
        start.Environment["REWARDED_VIDEO"] = rewardedVideo;
        using var player = Process.Start(start);
        player.StandardInput.Write(commands.Replace("; ", "\n") + "\n");
        player.StandardInput.Close();
        var output = player.StandardOutput.ReadToEnd();
        player.WaitForExit();
        return output;
    }

    /// <summary>From the title of a returning player, through the stage comic and the story, into the game.</summary>
    public static readonly string ToGame = "tap ButtonStart; tap ButtonStory; tap ButtonNext; tap ButtonNext; "
        + string.Concat(System.Linq.Enumerable.Repeat("tap StoryTextArea; ", 12)) + "tap ButtonOK";

    /// <summary>The same into stage 1, whose comic has four pages.</summary>
    public static readonly string ToStageOne = ToGame.Replace("tap ButtonNext; tap ButtonNext;", "tap ButtonNext; tap ButtonNext; tap ButtonNext; tap ButtonNext;");

    public static string NewSave() => Path.GetTempFileName();
}
