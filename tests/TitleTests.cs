/*
 * Drives the game through the shared Play and Host helpers and checks the title settings, offline
 * sign-in, leaderboard logging, the achievements board, the pause menu, pad shortcuts, maze music,
 * the Sample scene movers, the wheel clamp, the material cache and the Play Games types. Each test
 * starts with Play.Fresh, which resets the game's static values and gives it a new save folder.
 * Tests that check saves keep that folder's path and read Settings.bin back through Settings.
 * Press holds a key for one frame and then ticks one more frame, so its effect shows before the
 * next assert.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The title, settings, sign-in, achievements board, pause menu, pad shortcuts, level music, the
/// Sample scene and the post-processing and Play Games pieces.
/// </summary>
public class TitleTests
{
    /// <summary>
    /// A first start saves and shows the default settings; a new process shows the saved ones.
    /// </summary>
    [Fact]
    public void FirstTitleStartSavesDefaultsAndLaterStartsLoadThem()
    {
        // The title's first frame writes the default settings to Settings.bin in this folder; the
        // title music volume follows the first value (0.6).
        string save = Play.Fresh();
        Assert.Equal(("High", 0.6f, 0.7f, 0.8f), Settings(save));
        Assert.Equal(0.6f, Play.Get<Slider>("Music").value);
        Assert.Equal(0.7f, Play.Get<Slider>("Game").value);
        Assert.Equal(0.6f, Play.Get<AudioSource>("TitleMusic").volume);

        // SSave only writes the file while the title stays loaded; the new values show once the
        // title starts again.
        TempSave.SSave("Low", 0.3f, 0.4f, 0.5f);
        // A new process: the static settings start empty.
        StageData.FirstSave = 0;
        StageData.Slider1 = StageData.Slider2 = StageData.Slider3 = 0;
        // The restart reuses the same folder without Fresh, so the first frame reads the Low
        // values back and both the sliders and the title music follow them.
        Host.Start("Title", save);
        Host.Frames(1);
        Assert.Equal(("Low", 0.3f, 0.4f, 0.5f), Settings(save));
        Assert.Equal(0.3f, Play.Get<Slider>("Music").value);
        Assert.Equal(0.4f, Play.Get<Slider>("Game").value);
        Assert.Equal(0.3f, Play.Get<AudioSource>("TitleMusic").volume);
    }

    /// <summary>
    /// Sign-in fails, "Offline" is logged, and the banner shows only with bannerflag on.
    /// </summary>
    [Fact]
    public void OfflineSignInShowsTheBannerOnlyWithTheFlag()
    {
        // The folder is captured inside the lambda because Log returns only the captured console
        // text.
        string save = null;
        string log = Play.Log(() => save = Play.Fresh());
        Assert.Contains("Offline", log);
        // With the default flag, all four banner parts (image, text, button and button image) are
        // on.
        Assert.All(Banner(), Assert.True);

        // The flag is cleared between Start and the first frame, so the frame that handles the
        // failed sign-in already sees it off.
        Host.Start("Title", save);
        Play.Get<UI_Intro>("Intro_Manager").bannerflag = false;
        log = Play.Log(() => Host.Frames(1));
        Assert.Contains("Offline", log);
        Assert.All(Banner(), Assert.False);
    }

    /// <summary>
    /// The leaderboard helpers pass score and board to Social and log its answer.
    /// </summary>
    [Fact]
    public void LeaderboardHelpersReachSocialAndLogTheAnswer()
    {
        Play.Fresh();
        // Both calls run inside one Log, so the report line, the answer text and the UI call are
        // all checked in a single captured string.
        string log = Play.Log(() =>
        {
            GooglePlayHandler.AddScoreLeaderboard(GPGSIds.leaderboard_stars_earned, 42);
            GooglePlayHandler.ShowScoreLeaderboard();
        });
        Assert.Contains("ReportScore(42, LEADERBOARD_STARS_EARNED_ID)", log);
        Assert.Contains("Connection Issue", log);
        Assert.Contains("ShowLeaderboardUI", log);
    }

    /// <summary>
    /// A badge is unlocked only for a positive flag; B or Escape clicks and returns to Title.
    /// </summary>
    [Fact]
    public void AchievementsBoardShowsBadgesAndReturnsToTitle()
    {
        Play.Fresh();
        // The ten flags map to the badges: 1 gives A1_1 and 2 gives A10_1, while 0 and -1 both
        // give the _2 sprite, so only positive values unlock.
        Score.Ach_Save(1, 0, -1, 0, 0, 0, 0, 0, 0, 2);
        foreach (KeyCode key in new[] { KeyCode.JoystickButton1, KeyCode.Escape })
        {
            // Each key needs its own load, because pressing it leaves for Title.
            Host.Run("load Achievements");
            Host.Frames(1);
            Assert.Equal("A1_1", Play.Get<Image>("Image_1").overrideSprite.name);
            Assert.Equal("A2_2", Play.Get<Image>("Image_2").overrideSprite.name);
            Assert.Equal("A3_2", Play.Get<Image>("Image_3").overrideSprite.name);
            Assert.Equal("A10_1", Play.Get<Image>("Image_10").overrideSprite.name);
            // The board's S4 source is taken before the press, because the press changes the
            // scene.
            AudioSource click = Play.Get<AchieveBoard>("AchieveBoard").S4;
            Press(key);
            Assert.Equal("Click", click.lastOneShot.name);
            Assert.Equal("Title", SceneManager.GetActiveScene().name);
        }
    }

    /// <summary>
    /// Pause, resume, the two sound toggles, soft retry and main menu.
    /// </summary>
    [Fact]
    public void PauseMenuCommands()
    {
        string save = Play.Fresh();
        Play.Level(0, 2);
        // Pause stays off during the opening countdown, so the test waits it out first.
        Play.PastHint();
        Host.Click("UI_Handler", "PauseCmd");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Play.Get<Canvas>("Canvas_Pause").enabled);

        // Each toggle writes a zero into the file for its own slider and leaves the third at 0.8;
        // toggling again brings back 0.6 and 0.7, not zero.
        Host.Click("UI_Handler", "turnofmusic");
        Host.Click("UI_Handler", "turnofgamemusic");
        Assert.Equal(("High", 0f, 0f, 0.8f), Settings(save));
        Assert.Equal("Music_Off", Play.Get<Image>("BG_Music").overrideSprite.name);
        Assert.Equal("Sound_Off", Play.Get<Image>("Game_Music").overrideSprite.name);
        // This source is the maze music, so it goes silent when music is off.
        Assert.Equal(0f, Play.Get<AudioSource>("Title_Controller_5x5").volume);
        Host.Click("UI_Handler", "turnofmusic");
        Host.Click("UI_Handler", "turnofgamemusic");
        Assert.Equal(("High", 0.6f, 0.7f, 0.8f), Settings(save));
        Assert.Equal("Music_On", Play.Get<Image>("BG_Music").overrideSprite.name);
        Assert.Equal("Sound_On", Play.Get<Image>("Game_Music").overrideSprite.name);

        Host.Click("UI_Handler", "ResumeCmd");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Play.Get<Canvas>("Canvas_Pause").enabled);

        // One Walk moves the player one block, 10 units north; the soft retry later puts the
        // player back at z 0 with time running.
        Play.Walk(KeyCode.UpArrow);
        Assert.Equal(10f, Play.Player.transform.position.z, 1);
        Host.Click("UI_Handler", "PauseCmd");
        Host.Click("UI_Handler", "SoftRetry");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0f, Play.Player.transform.position.z);

        // After the soft retry, Pause waits for the countdown again, so PastHint runs before the
        // next PauseCmd.
        Play.PastHint();
        Host.Click("UI_Handler", "PauseCmd");
        Host.Click("UI_Handler", "PushMain");
        Assert.Equal("Title", SceneManager.GetActiveScene().name);
        Assert.Equal(1f, Time.timeScale);
        // Fresh reset SceneChange to 0, so the 1 here comes from PushMain.
        Assert.Equal(1, UI_Intro.SceneChange);
    }

    /// <summary>
    /// Pad and keyboard shortcuts in play, in the hint panel and in the pause menu.
    /// </summary>
    [Fact]
    public void PadShortcutsForHintAndPause()
    {
        string save = Play.Fresh();
        Play.Level(0, 2);
        Canvas pause = Play.Get<Canvas>("Canvas_Pause");
        // B does nothing before the countdown ends, because the countdown keeps Pause off.
        Press(KeyCode.JoystickButton1);
        Assert.False(pause.enabled);

        // 180 frames are 3 s at 60 frames a second, when the hint panel opens.
        Host.Frames(180);
        Text hint = Play.Get<Text>("Hint_Text");
        Assert.True(Play.Get<Canvas>("Canvas_Story").enabled);
        Press(KeyCode.JoystickButton5);
        Assert.Equal(Primary.HintString[0, 2, 1], hint.text);
        Press(KeyCode.JoystickButton5);
        Assert.True(Play.Get<Canvas>("Canvas_Sure").enabled);
        Press(KeyCode.JoystickButton4);
        Press(KeyCode.JoystickButton4);
        Assert.Equal(Primary.HintString[0, 2, 0], hint.text);
        Press(KeyCode.Escape);
        Assert.False(Play.Get<Canvas>("Canvas_Story").enabled);
        Assert.Equal(1f, Time.timeScale);

        // B opens the pause menu and freezes time; A and Escape each close it.
        Press(KeyCode.JoystickButton1);
        Assert.True(pause.enabled);
        Assert.Equal(0f, Time.timeScale);
        Press(KeyCode.JoystickButton0);
        Assert.False(pause.enabled);
        Press(KeyCode.JoystickButton1);
        Press(KeyCode.Escape);
        Assert.False(pause.enabled);
        Press(KeyCode.JoystickButton1);
        // In the pause menu, buttons 4 and 5 toggle music and game sound, with the same file
        // result as the toggle buttons.
        Press(KeyCode.JoystickButton4);
        Press(KeyCode.JoystickButton5);
        Assert.Equal(("High", 0f, 0f, 0.8f), Settings(save));
        // X soft-retries by reloading the scene, so Canvas_Pause comes back as a new object; Y
        // then leaves for Title.
        Press(KeyCode.JoystickButton2);
        Assert.NotSame(pause, Play.Get<Canvas>("Canvas_Pause"));
        Play.PastHint();
        Host.Click("UI_Handler", "PauseCmd");
        Press(KeyCode.JoystickButton3);
        Assert.Equal("Title", SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// A leaves the win screen; on the lose screen A retries if Retry_Paid is on, X gives up.
    /// </summary>
    [Fact]
    public void PadShortcutsForWinAndLose()
    {
        Play.Fresh();
        Play.Level(0, 2);
        // A on the win screen moves to the next block, so BlockLoader goes from 2 to 3.
        Host.Click("UI_Handler", "ToWin");
        Press(KeyCode.JoystickButton0);
        Assert.Equal(3, StageData.BlockLoader);

        // With no life saved, Retry_Paid is off and A leaves the lose screen showing; one life
        // plus one frame turns the button on.
        Host.Click("UI_Handler", "RetryCmd");
        Press(KeyCode.JoystickButton0);
        Assert.True(Play.Get<Canvas>("Canvas_Out").enabled);
        Assert.False(Play.Get<Button>("Retry_Paid").interactable);
        Score.Player_Save(0, 0, 1, 0);
        Host.Frames(1);
        Assert.True(Play.Get<Button>("Retry_Paid").interactable);
        Canvas lose = Play.Get<Canvas>("Canvas_Out");
        // A now reloads the level, giving a new lose canvas, keeps block 3 and spends the one
        // life.
        Press(KeyCode.JoystickButton0);
        Assert.NotSame(lose, Play.Get<Canvas>("Canvas_Out"));
        Assert.Equal(3, StageData.BlockLoader);
        Assert.Equal(0, PlayerProfile.Life_Data);

        Host.Click("UI_Handler", "RetryCmd");
        // X on the lose screen gives up and returns to Title.
        Press(KeyCode.JoystickButton2);
        Assert.Equal("Title", SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// The 5x5 maze music loops at the music slider times 0.3.
    /// </summary>
    [Fact]
    public void MazeMusicLoopsAtItsShareOfTheMusicSlider()
    {
        Play.Fresh();
        Play.Level(0, 2);
        AudioSource music = Play.Get<AudioSource>("Title_Controller_5x5");
        Assert.True(music.isPlaying);
        Assert.True(music.loop);
        // The music slider's 0.6 times 0.3 gives 0.18.
        Assert.Equal(0.18f, music.volume, 3);
    }

    /// <summary>
    /// WASD orbit 50 units/s, UP walker 8 units/s; the timer canvas starts hidden, keeps its turn.
    /// </summary>
    [Fact]
    public void SampleMoversAndTimerCanvas()
    {
        Play.Fresh();
        string log = Play.Log(() =>
        {
            Host.Run("load Sample");
            // At 60 frames a second, 60 frames of D give 50 on x and 30 frames of W give 25 on y;
            // 60 frames of UpArrow walk the walker 8 units.
            Host.Run("key D 60");
            Host.Run("key W 30");
            Host.Run("key UpArrow 60");
            Host.Frames(1);
        });
        // No exception may be logged while the Sample scripts run.
        Assert.DoesNotContain("Exception", log);
        Vector3 orbit = GameObject.Find("KeyboardOrbit").transform.position;
        Assert.Equal(50f, orbit.x, 2);
        Assert.Equal(25f, orbit.y, 2);
        GameObject walker = GameObject.Find("Walker");
        Assert.Equal(8f, walker.transform.position.z, 2);
        // IsWalk is back to 0 once the arrow key is released.
        Assert.Equal(0, walker.GetComponent<Animator>().GetInteger("IsWalk"));

        Play.Level(0, 2);
        GameObject timer = GameObject.Find("Timer");
        Assert.False(timer.GetComponent<Canvas>().enabled);
        // The timer is turned 90 degrees, and one frame later it is back at identity.
        timer.transform.rotation = Quaternion.Euler(0, 90, 0);
        Host.Frames(1);
        Assert.Equal(Quaternion.identity, timer.transform.rotation);
    }

    /// <summary>
    /// The arrow keys spin the wheel; its _MotionAmount stays within 0.25 either way.
    /// </summary>
    [Fact]
    public void WheelMotionAmountIsClamped()
    {
        Play.Fresh();
        Host.Run("load Sample");
        Material material = Play.Get<ExampleWheelController>("Wheel").motionVectorRenderer.material;
        // Three frames give a small amount, 60 more frames reach the 0.25 cap, and 200 frames of
        // DownArrow end at -0.25.
        Host.Run("key UpArrow 3");
        Assert.InRange(material.GetFloat("_MotionAmount"), 0.01f, 0.1f);
        Host.Run("key UpArrow 60");
        Assert.Equal(0.25f, material.GetFloat("_MotionAmount"));
        Host.Run("key DownArrow 200");
        Assert.Equal(-0.25f, material.GetFloat("_MotionAmount"));
    }

    /// <summary>
    /// One cached material per shader, an unknown shader throws, Dispose destroys and forgets.
    /// </summary>
    [Fact]
    public void MaterialFactoryCachesAndDisposes()
    {
        MaterialFactory factory = new MaterialFactory();
        // The material's name comes from the shader path: "Hidden/PostFX/Blank" gives "PostFX -
        // Blank".
        Material blank = factory.Get("Hidden/PostFX/Blank");
        Assert.Equal("PostFX - Blank", blank.name);
        Assert.Same(blank, factory.Get("Hidden/PostFX/Blank"));
        Assert.Throws<ArgumentException>(() => factory.Get("Hidden/PostFX/Missing"));
        factory.Dispose();
        // After Dispose the material is destroyed, so the engine's bool check is false, and the
        // cache is emptied, so the next Get builds a new material.
        Assert.False(blank);
        Material again = factory.Get("Hidden/PostFX/Blank");
        Assert.True(again);
        Assert.NotSame(blank, again);
    }

    /// <summary>
    /// The members of the Play Games API types under src/ resolve.
    /// </summary>
    [Fact]
    public void PlayGamesApiSignaturesResolve()
    {
        // The scan takes the types in namespaces starting with GooglePlayGames or Com.; a non-null
        // type for every parameter shows that each signature resolves.
        Type[] api = typeof(GooglePlayHandler).Assembly.GetTypes()
            .Where(t => t.Namespace != null
                && (t.Namespace.StartsWith("GooglePlayGames") || t.Namespace.StartsWith("Com.")))
            .ToArray();
        Assert.Contains(api, t => t.Name == "ISavedGameClient");
        foreach (MethodInfo method in api.SelectMany(t => t.GetMethods()))
            Assert.All(method.GetParameters(), p => Assert.NotNull(p.ParameterType));
        MethodInfo increment = typeof(GooglePlayGames.BasicApi.Events.IEventsClient).GetMethod("IncrementEvent");
        Assert.Equal(new[] { typeof(string), typeof(uint) }, increment.GetParameters().Select(p => p.ParameterType));
    }

    static (string, float, float, float) Settings(string save)
    {
        // The fields must be read in the order they are written: the quality name, then the music,
        // game and third slider values.
        using (BinaryReader reader = new BinaryReader(File.OpenRead(Path.Combine(save, "Settings.bin"))))
            return (reader.ReadString(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
    }

    static bool[] Banner()
    {
        // Index 2 is the Button component and index 3 is the Image on the same button object.
        return new[] { Play.Get<Image>("IntAccess_1_Img").enabled, Play.Get<Text>("IntAccess_1_Txt").enabled,
            Play.Get<Button>("IntAccess_1_Btn").enabled, Play.Get<Image>("IntAccess_1_Btn").enabled };
    }

    static void Press(KeyCode key)
    {
        Host.Run("key " + key + " 1");
        Host.Frames(1);
    }
}
