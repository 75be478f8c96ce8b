using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

/// <summary>Runs the player program as a player would: typed commands in, its output back.</summary>
static class Play
{
    public static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    public static string Run(params string[] commands)
    {
        return RunIn(NewFolder(), commands);
    }

    /// <summary>In a given folder, where PlayerPrefs.txt keeps the progress of earlier runs.</summary>
    public static string RunIn(string folder, params string[] commands)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
        {
            WorkingDirectory = folder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using (Process player = Process.Start(start))
        {
            player.StandardInput.Write(string.Join("\n", commands) + "\n");
            player.StandardInput.Close();
            string output = player.StandardOutput.ReadToEnd();
            player.WaitForExit();
            return output;
        }
    }

    /// <summary>What each command printed, the command first, in the order they were typed.</summary>
    public static string[] Replies(string output)
    {
        return ("\n" + output).Split("\n> ").Skip(1).Select(reply => reply + "\n").ToArray();
    }

    /// <summary>The screens that each `look` printed.</summary>
    public static string[] Looks(string output)
    {
        return Replies(output).Where(r => r.StartsWith("look")).ToArray();
    }

    public static int Count(string output, string text)
    {
        return output.Split(text).Length - 1;
    }
}
