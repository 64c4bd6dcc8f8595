using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The maze level: its start, the story, walking, step counting, the goal, the next level and
/// losing and retrying.
/// </summary>
public class LevelTests
{
    static Color Colour(string block)
    {
        return Play.Get<Renderer>(block).material.color;
    }

    static string Sprite(string image)
    {
        Sprite sprite = Play.Get<Image>(image).overrideSprite;
        return sprite == null ? null : sprite.name;
    }

    /// <summary>
    /// Up two blocks and left one: three steps onto the Destiny block.
    /// </summary>
    static void WalkToGoal()
    {
        Play.Walk(KeyCode.UpArrow, 2);
        Play.Walk(KeyCode.LeftArrow);
    }

    /// <summary>
    /// The saved level's stage is set up (target, theme colour, its route only, canvases
    /// hidden); block 0 opens the story with game sound muted.
    /// </summary>
    [Fact]
    public void LevelStartSetsUpTheSavedStage()
    {
        Play.Fresh();
        Play.Level(1, 2, "Maze_6x6");
        Assert.Equal(16, Play.Player.final); // "How many ounces make a pound?"
        Assert.Equal(new Color32(98, 111, 135, 255), (Color32)Colour("Block_3_3"));
        foreach (string route in Scenes.Routes)
            Assert.Equal(route == "Nuts", GameObject.Find(route) != null);
        foreach (string canvas in new[] { "Canvas_Pause", "Canvas_NextStage", "Canvas_Out", "Canvas_Story", "Canvas_Anim", "Canvas_Buy" })
            Assert.False(Play.On(canvas));
        Assert.True(Play.On("Canvas_5x5"));

        Play.Level(1, 0, "Maze_6x6");
        Assert.True(Play.On("Canvas_Anim"));
        Assert.False(Play.On("Canvas_5x5"));
        Assert.Equal(0f, StageData.Slider2);
    }

    /// <summary>
    /// Y and the skip buttons go story, intro, villain, play; offline notices show on their
    /// canvases; sound comes back; a player with stars skips the intro.
    /// </summary>
    [Fact]
    public void StoryRunsToPlay()
    {
        Play.Fresh();
        Play.Level(0, 0);
        Assert.True(Play.Get<Image>("IntAccess_4_Img").enabled);
        Host.Run("key JoystickButton3 1");
        Host.Frames(1);
        Assert.True(Play.On("Canvas_Desc"));
        Assert.True(Play.Get<Image>("IntAccess_5_Img").enabled);
        Host.Click("UI_Handler", "StopAnim_2");
        Assert.True(Play.On("Canvas_Villain"));
        Host.Frames(12); // Y skips once every 0.2 s
        Host.Run("key JoystickButton3 1");
        Assert.False(Play.On("Canvas_Villain"));
        Assert.True(Play.On("Canvas_5x5"));
        Assert.Equal(0.7f, StageData.Slider2);

        Score.SaveStar(0, 0, 30);
        Play.Level(0, 0);
        Host.Run("key JoystickButton3 1");
        Assert.False(Play.On("Canvas_Desc"));
        Assert.True(Play.On("Canvas_Villain"));
    }

    /// <summary>
    /// Arrow keys and the on-screen buttons turn and walk the player a block; nothing moves
    /// once GameComplete is 1.
    /// </summary>
    [Fact]
    public void WalkingTurnsAndMoves()
    {
        Play.Fresh();
        Play.Level(0, 2);
        Primary player = Play.Player;
        Play.Walk(KeyCode.RightArrow);
        Assert.Equal("Right", player.Direction);
        Assert.Equal(10, player.transform.position.x, 0);
        Host.Run("touch UpAxis " + (1 + Play.Block));
        Assert.Equal("North", player.Direction);
        Assert.Equal(10, player.transform.position.z, 0);
        Play.Walk(KeyCode.LeftArrow);
        Assert.Equal("Left", player.Direction);
        Assert.Equal(0, player.transform.position.x, 0);
        Play.Walk(KeyCode.DownArrow);
        Assert.Equal("South", player.Direction);
        Assert.Equal(0, player.transform.position.z, 0);

        player.GameComplete = 1;
        Vector3 stop = player.transform.position;
        Play.Walk(KeyCode.RightArrow);
        Assert.Equal(stop, player.transform.position);
        Assert.Equal("South", player.Direction);
    }

    /// <summary>
    /// A new block adds a step shown in Steps and takes the theme's visited colour; the
    /// UnBlock tile and an edge blocker put the player back on the last block.
    /// </summary>
    [Fact]
    public void StepsCountNewBlocks()
    {
        Play.Fresh();
        Play.Level(0, 2);
        Text steps = Play.Get<Text>("Steps");
        Assert.Equal("1", steps.text);
        Assert.Equal(new Color32(212, 127, 44, 255), (Color32)Colour("Block_0_1"));
        Play.Walk(KeyCode.UpArrow);
        Assert.Equal("2", steps.text);
        Assert.Equal(new Color32(255, 222, 123, 11), (Color32)Colour("Block_0_1"));

        Host.Frames(200); // the hint opens after 3 s; Escape closes it
        Host.Run("key Escape 1");
        Play.Walk(KeyCode.RightArrow, 4);
        Assert.Equal("6", steps.text);
        Play.Walk(KeyCode.DownArrow);
        Vector3 at = Play.Player.transform.position;
        Assert.Equal(40, at.x, 0);
        Assert.InRange(at.z, 5f, 15f);
        Play.Walk(KeyCode.RightArrow);
        Assert.InRange(Play.Player.transform.position.x, 35f, 45f);
        Assert.Equal("6", steps.text);
    }

    /// <summary>
    /// The exact step count on Destiny wins: win canvas, three stars in under a minute,
    /// the total score and its report to the leaderboard.
    /// </summary>
    [Fact]
    public void ExactStepsWin()
    {
        Play.Fresh();
        Play.Level(0, 5);
        string log = Play.Log(WalkToGoal);
        Assert.True(Play.On("Canvas_NextStage"));
        Assert.False(Play.On("Canvas_Out"));
        Assert.Equal(0f, Time.timeScale);
        foreach (string star in new[] { "WinStar_01", "WinStar_02", "WinStar_03" })
            Assert.Equal("full_star", Sprite(star));
        Assert.Equal(3, Score.LoadStar(0, 5));
        Assert.Equal("Total Score : 003", Play.Get<Text>("TotalScore").text);
        Assert.Contains("ReportScore(3, LEADERBOARD_MISSION_STARS_ID)", log);
    }

    /// <summary>
    /// Next goes to the next block, block 7 to the next maze's block 0, best progress only
    /// moves forward, and after sequence 7 block 7 the credits play over a cleared stage and
    /// quitting ends the game.
    /// </summary>
    [Fact]
    public void NextLevelAndCredits()
    {
        Play.Fresh();
        Score.Player_Save(0, 5, 0, 0);
        Play.Level(0, 5);
        WalkToGoal();
        Host.Click("UI_Handler", "WinMove");
        Assert.Equal("Maze_5x5", SceneManager.GetActiveScene().name);
        Assert.Equal(6, StageData.BlockLoader);
        Assert.Equal(6, PlayerProfile.Block_Data);

        Play.Level(0, 7);
        Host.Click("UI_Handler", "WinMove");
        Assert.Equal("Maze_6x6", SceneManager.GetActiveScene().name);
        Assert.Equal((1, 0), (StageData.SequenceLoader, StageData.BlockLoader));
        Assert.Equal((1, 0), (PlayerProfile.Sequence_Data, PlayerProfile.Block_Data));
        Play.Level(0, 2);
        Host.Click("UI_Handler", "WinMove");
        Assert.Equal(3, StageData.BlockLoader);
        Assert.Equal((1, 0), (PlayerProfile.Sequence_Data, PlayerProfile.Block_Data));

        Score.Boughtthegame();
        Play.Level(7, 7, "Maze_12x12");
        string log = Play.Log(() => Host.Click("UI_Handler", "WinMove"));
        Assert.Contains("Game Completed", log);
        Assert.True(Play.On("Canvas_End"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("Blocks"));
        Assert.Null(GameObject.Find("Raspberry"));
        Assert.Equal((7, 7), (PlayerProfile.Sequence_Data, PlayerProfile.Block_Data));
        Host.Click("UI_Handler", "GameoverQuit");
        Assert.True(Host.Quit);
    }

    /// <summary>
    /// A wrong count opens the lose screen with its reason; a paid retry reloads the same
    /// block for a life; with no life left Retry_Paid is off; surrender goes to Title.
    /// </summary>
    [Fact]
    public void LoseRetryAndSurrender()
    {
        Play.Fresh();
        Score.Player_Save(0, 2, 1, 0);
        Play.Level(0, 2);
        WalkToGoal();
        Assert.True(Play.On("Canvas_Out"));
        Assert.Equal("Destiny", Sprite("Failed_Reason"));
        Assert.True(Play.Get<Text>("Retry With Life").enabled);
        Assert.True(Play.Get<Button>("Retry_Paid").interactable);

        Host.Click("UI_Handler", "ToRetry");
        Host.Frames(1);
        Assert.False(Play.On("Canvas_Out"));
        Assert.Equal(10, Play.Player.final);
        Assert.Equal(2, StageData.BlockLoader);
        Assert.Equal((2, 0), (PlayerProfile.Block_Data, PlayerProfile.Life_Data));

        WalkToGoal();
        Assert.True(Play.On("Canvas_Out"));
        Assert.False(Play.Get<Button>("Retry_Paid").interactable);
        Assert.Equal("Retry_btn_grey", Sprite("Retry_Paid"));
        Host.Click("UI_Handler", "ToSurrender");
        Assert.Equal("Title", SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Rule: stepping back onto the previous block takes a step away and restores the left block's
    /// colour; coming back to an older block adds none.
    /// </summary>
    [Fact]
    public void BackStepAndRevisit()
    {
        Play.Fresh();
        Play.Level(0, 2);
        Text steps = Play.Get<Text>("Steps");
        Play.Walk(KeyCode.UpArrow);
        Play.Walk(KeyCode.DownArrow);
        Assert.Equal("1", steps.text);
        Assert.Equal(new Color32(212, 127, 44, 255), (Color32)Colour("Block_0_1"));

        Play.Walk(KeyCode.UpArrow);
        Play.Walk(KeyCode.RightArrow);
        Play.Walk(KeyCode.DownArrow);
        Assert.Equal("4", steps.text);
        Play.Walk(KeyCode.LeftArrow);
        Assert.Equal("4", steps.text);
    }

    /// <summary>
    /// Rule: the same five-step walk onto Destiny wins only where the target is five; one more
    /// or one fewer step loses.
    /// </summary>
    [Fact]
    public void OnlyTheExactCountWins()
    {
        foreach ((int sequence, int block, string scene, bool win) in new[] { (0, 4, "Maze_5x5", true), (0, 6, "Maze_5x5", false), (1, 1, "Maze_6x6", false) })
        {
            Play.Fresh();
            Play.Level(sequence, block, scene);
            Play.Walk(KeyCode.RightArrow);
            Play.Walk(KeyCode.UpArrow, 2);
            Play.Walk(KeyCode.LeftArrow, 2);
            Assert.Equal(5, Play.Player.StepCount);
            Assert.Equal(win, Play.On("Canvas_NextStage"));
            Assert.Equal(!win, Play.On("Canvas_Out"));
        }
    }

    /// <summary>
    /// Rule: stars by time (3 up to 60 s, 2 up to 120 s, then 1), the best kept for the level.
    /// </summary>
    [Fact]
    public void StarsByTimeKeepTheBest()
    {
        Play.Fresh();
        Play.Level(0, 5);
        Play.Walk(KeyCode.UpArrow, 2);
        Host.Frames(150); // the hint opens after 3 s; Escape closes it
        Host.Run("key Escape 1");
        Host.Frames(60 * 60);
        Play.Walk(KeyCode.LeftArrow);
        Assert.Equal("full_star", Sprite("WinStar_02"));
        Assert.Null(Sprite("WinStar_03"));
        Assert.Equal(2, Score.LoadStar(0, 5));

        Play.Level(0, 5);
        WalkToGoal();
        Assert.Equal("full_star", Sprite("WinStar_03"));
        Score.SaveStar(0, 5, 200);
        Assert.Equal(3, Score.LoadStar(0, 5));

        Score.SaveStar(1, 0, 60);
        Score.SaveStar(1, 1, 61);
        Score.SaveStar(1, 2, 120);
        Score.SaveStar(1, 3, 121);
        Assert.Equal(new[] { 3, 2, 2, 1 }, new[] { Score.LoadStar(1, 0), Score.LoadStar(1, 1), Score.LoadStar(1, 2), Score.LoadStar(1, 3) });
    }

    /// <summary>
    /// Rule: on an earlier sequence the retry is free, with or without lives: the same block
    /// reloads without taking a life, and losing there leaves the best progress as it was.
    /// </summary>
    [Fact]
    public void RetryIsFreeOnAnEarlierSequence()
    {
        foreach (int lives in new[] { 1, 0 })
        {
            Play.Fresh();
            Score.Player_Save(1, 3, lives, 0);
            Play.Level(0, 2);
            WalkToGoal();
            Host.Frames(1);
            Assert.True(Play.Get<Text>("Free Retry").enabled);
            Assert.False(Play.Get<Text>("Retry With Life").enabled);
            Assert.Equal("Retry_btn", Sprite("Retry_Paid"));
            Assert.True(Play.Get<Button>("Retry_Paid").interactable);

            Host.Click("UI_Handler", "ToRetry");
            Host.Frames(1);
            Assert.False(Play.On("Canvas_Out"));
            Assert.Equal(2, StageData.BlockLoader);
            Assert.Equal((1, 3, lives), (PlayerProfile.Sequence_Data, PlayerProfile.Block_Data, PlayerProfile.Life_Data));

            WalkToGoal();
            Host.Click("UI_Handler", "ToSurrender");
            Assert.Equal((1, 3), (PlayerProfile.Sequence_Data, PlayerProfile.Block_Data));
        }
    }
}
