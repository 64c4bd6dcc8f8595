using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the example does: a fresh engine and save folder, the scene builders, frames
/// ticked and keys held.
/// </summary>
public static class Play
{
    /// <summary>
    /// Frames to walk one block: one to take the key, then 26 steps of 23/60 units.
    /// </summary>
    public const int Block = 26;

    /// <summary>
    /// The game's static values back to a first start, a new save folder, and the title's first
    /// frame, which writes the default settings.
    /// </summary>
    public static string Fresh()
    {
        StageData.SequenceLoader = StageData.BlockLoader = StageData.FirstSave = 0;
        StageData.Slider1 = StageData.Slider2 = StageData.Slider3 = 0;
        StageData.Graphics = null;
        PlayerProfile.Sequence_Data = PlayerProfile.Block_Data = PlayerProfile.Life_Data = PlayerProfile.Cards_Data = 0;
        PlayerProfile.ach1 = PlayerProfile.ach2 = PlayerProfile.ach3 = PlayerProfile.ach4 = PlayerProfile.ach5 = 0;
        PlayerProfile.ach6 = PlayerProfile.ach7 = PlayerProfile.ach8 = PlayerProfile.ach9 = PlayerProfile.ach10 = 0;
        PlayerProfile.fullgame = PlayerProfile.noadd = PlayerProfile.salespack = false;
        PlayerProfile.SaveTime1 = PlayerProfile.SaveTime2 = default(DateTime);
        UI_Game.Finished = UI_Game.DestroyFinal = 0;
        UI_Intro.SceneChange = 0;
        string save = Path.Combine(Path.GetTempPath(), "maze-tests", Guid.NewGuid().ToString("N"));
        Host.Start("Title", save);
        Host.Frames(1);
        return save;
    }

    /// <summary>
    /// Saves the level to play (as WinMove and RetryCmd do) and loads its maze.
    /// </summary>
    public static void Level(int sequence, int block, string scene = "Maze_5x5")
    {
        TempSave.TSave(sequence, block);
        Host.Run("load " + scene);
        Host.Frames(1);
    }

    /// <summary>
    /// Waits out the 3 s countdown that keeps Pause, Hint and Buy off, then closes the hint panel
    /// it opens.
    /// </summary>
    public static void PastHint()
    {
        Host.Frames(185);
        Host.Run("key Escape 1");
        Host.Frames(1);
    }

    /// <summary>
    /// Holds a key for the given number of blocks, then lets it go for a frame.
    /// </summary>
    public static void Walk(KeyCode key, int blocks = 1)
    {
        Host.Run("key " + key + " " + (1 + Block * blocks));
        Host.Frames(1);
    }

    public static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    /// <summary>
    /// Whether the named canvas shows.
    /// </summary>
    public static bool On(string canvas)
    {
        return Get<Canvas>(canvas).enabled;
    }

    public static Primary Player { get { return Get<Primary>("ThePlayer"); } }

    /// <summary>
    /// What the game logs while the action runs.
    /// </summary>
    public static string Log(Action action)
    {
        TextWriter before = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try { action(); }
        finally { Console.SetOut(before); }
        return log.ToString();
    }
}
