// Test helpers: a fresh scene on its own save folder, played with the start's typed commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    /// <summary>Starts the game on the given save folder (a new one when null), seeded.</summary>
    public static string Start(string save = null, int seed = 1)
    {
        save = save ?? Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Application.persistentDataPath = save;
        UnityEngine.Random.InitState(seed);
        AndroidJavaObject.AnswerPaid(false);
        Scene.Load(Path.Combine(AppContext.BaseDirectory, "Tables"));
        return save;
    }

    /// <summary>One command n times, one a line, for Do.</summary>
    public static string Press(string command, int n) { return string.Concat(Enumerable.Repeat(command + "\n", n)); }

    /// <summary>n taps of the dirt button, for Do.</summary>
    public static string Taps(int n) { return Press("GameTapDirtBtn.TapGetDirtBtn", n); }

    /// <summary>Runs typed commands, one a line, and gives back what they print.</summary>
    public static string Do(string commands)
    {
        string output = "";
        foreach (string line in commands.Split('\n'))
            if (line.Trim().Length > 0) output += Program.Run(line.Trim());
        return output;
    }
}
