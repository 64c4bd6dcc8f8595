/*
 * Drives the game from text commands with no window. Start resets the engine, points the save
 * folder at a given directory, registers the scene builders and loads the first scene; Run then
 * turns each line into frame ticks, held keys, virtual button presses, clicks on UI methods, scene
 * loads or a state dump. Frames, key and touch all advance time through Engine.Tick, and Click
 * hands Engine.Tick an action instead of calling the method at once. The static Quit flag, raised
 * by Application.quitting, is read by Run and Frames, so input and ticking both stop after a quit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// The console host: loads a scene, ticks frames, holds keys and on-screen buttons, clicks UI
/// buttons and shows what the scene holds, from commands a line each.
/// </summary>
public static class Host
{
    /// <summary>
    /// Set by OnQuit and cleared by Start; while it is set, Run returns at once and Frames stops
    /// ticking.
    /// </summary>
    public static bool Quit;

    /// <summary>
    /// The buttons whose interactable UI_Game sets, by the method that their press runs.
    /// </summary>
    static readonly Dictionary<string, string> Buttons = new Dictionary<string, string>
    {
        { "GetCoinCall", "GetCoin" }, { "GetLifeCall", "GetLife" }, { "ToRetry", "Retry_Paid" }, { "ToSurrender", "Surrender_Lose" },
        { "AcceptHint", "Spend" }, { "PauseCmd", "Pause" }, { "ToHint", "Hint" }, { "purchaseshow", "Buy" },
        { "BuyPack5Btn", "Pack_5" }, { "BuyPack6Btn", "Pack_6" }, { "BuyPack7Btn", "Pack_7" }
    };

    /// <summary>
    /// A fresh engine with every scene's builder, saving under the given folder; then the scene.
    /// </summary>
    public static void Start(string scene, string saveFolder)
    {
        Engine.Reset();
        Quit = false;
        // Removing the handler before adding it keeps a single subscription when Start runs more
        // than once, so one quit calls OnQuit once.
        Application.quitting -= OnQuit;
        Application.quitting += OnQuit;
        // The folder is created before persistentDataPath points at it, so Score can open its
        // files there for writing on the first save.
        Directory.CreateDirectory(saveFolder);
        Application.persistentDataPath = saveFolder;
        // Registration comes before the first LoadScene so the requested name already has a
        // builder.
        Scenes.Register();
        SceneManager.LoadScene(scene);
    }

    static void OnQuit()
    {
        Quit = true;
    }

    /// <summary>
    /// Runs one command; '#' starts a comment.
    /// </summary>
    public static void Run(string line)
    {
        // Everything from the first '#' on is dropped, so "key Space 3 # jump" runs as "key Space
        // 3".
        int hash = line.IndexOf('#');
        if (hash >= 0) line = line.Substring(0, hash);
        // A null separator array splits on any whitespace, and RemoveEmptyEntries drops runs of
        // blanks, so a line holding only spaces or a comment yields no words.
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || Quit) return;
        switch (words[0])
        {
            case "frames":
                // Arguments are not checked: a missing word throws IndexOutOfRangeException, and a
                // non-number throws FormatException from int.Parse.
                Frames(int.Parse(words[1]));
                break;
            case "key":
                // The key is held across the given number of frames and released after them, so
                // "key Space 3" holds Space through three ticks; Enum.Parse throws for a name that
                // KeyCode does not define.
                KeyCode key = Enum.Parse<KeyCode>(words[1]);
                Input.HoldKey(key);
                Frames(int.Parse(words[2]));
                Input.ReleaseKey(key);
                break;
            case "touch":
                CrossPlatformInputManager.SetButtonDown(words[1]);
                Frames(int.Parse(words[2]));
                CrossPlatformInputManager.SetButtonUp(words[1]);
                break;
            case "click":
                Click(words[1], words[2], words.Length > 3 ? words[3] : null);
                break;
            case "load":
                SceneManager.LoadScene(words[1]);
                break;
            case "show":
                Console.Write(Show());
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    public static void Frames(int count)
    {
        // The loop stops early if a tick raises Quit, so "frames 100" can run fewer than 100
        // ticks.
        for (int i = 0; i < count && !Quit; i++) Engine.Tick();
    }

    /// <summary>
    /// What a UI button's OnClick does: the method is sent to the object during the next frame,
    /// unless the button that runs it is off.
    /// </summary>
    public static void Click(string objectName, string method, string arg = null)
    {
        GameObject target = GameObject.Find(objectName);
        if (target == null)
        {
            Console.WriteLine("no object " + objectName);
            return;
        }
        // Only methods listed in Buttons are gated, and only when their button object is found. A
        // method outside the table, or a button absent from the scene, lets the message through,
        // while "click UI_Handler Pause" is refused whenever the Pause button is not interactable.
        if (Buttons.TryGetValue(method, out string name) && GameObject.Find(name) is GameObject button
            && !button.GetComponent<Button>().interactable)
        {
            Console.WriteLine("button " + name + " is off");
            return;
        }
        object value = arg;
        // A whole-number argument is sent boxed as an int and anything else as the string;
        // TryParse fails on null, so a click with no argument sends null.
        if (int.TryParse(arg, out int whole)) value = whole;
        Engine.Tick(() => target.SendMessage(method, value));
    }

    /// <summary>
    /// FindObjectsOfType returns only active objects, so disabled canvases, texts and buttons are
    /// missing from every list here.
    /// </summary>
    public static string Show()
    {
        StringBuilder s = new StringBuilder();
        s.AppendLine("scene " + SceneManager.GetActiveScene().name + ", frame " + Time.frameCount + ", timeScale " + Num(Time.timeScale));
        s.Append("canvases on:");
        foreach (Canvas canvas in UnityEngine.Object.FindObjectsOfType<Canvas>())
            if (canvas.enabled) s.Append(" " + canvas.name);
        s.AppendLine();
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
            if (text.text != "") s.AppendLine("text " + text.name + ": " + text.text);
        foreach (Image image in UnityEngine.Object.FindObjectsOfType<Image>())
            if (image.overrideSprite != null) s.AppendLine("sprite " + image.name + ": " + image.overrideSprite.name);
        s.Append("interactable:");
        foreach (Button button in UnityEngine.Object.FindObjectsOfType<Button>())
            if (button.interactable) s.Append(" " + button.name);
        s.AppendLine();
        GameObject player = GameObject.Find("ThePlayer");
        if (player != null)
        {
            Primary primary = player.GetComponent<Primary>();
            s.AppendLine("player " + player.transform.position + " " + primary.Direction + ", steps " + primary.StepCount + ", final " + primary.final);
        }
        foreach (string name in new[] { "KeyboardOrbit", "Walker", "Wheel" })
        {
            GameObject sample = GameObject.Find(name);
            if (sample != null) s.AppendLine(name + " " + sample.transform.position);
        }
        GameObject wheel = GameObject.Find("Wheel");
        if (wheel != null)
            s.AppendLine("_MotionAmount " + Num(wheel.GetComponent<ExampleWheelController>().motionVectorRenderer.material.GetFloat("_MotionAmount")));
        s.AppendLine("PlayerProfile: sequence " + PlayerProfile.Sequence_Data + ", block " + PlayerProfile.Block_Data
            + ", lives " + PlayerProfile.Life_Data + ", coins " + PlayerProfile.Cards_Data
            + ", ach " + string.Join(",", PlayerProfile.ach1, PlayerProfile.ach2, PlayerProfile.ach3, PlayerProfile.ach4, PlayerProfile.ach5,
                PlayerProfile.ach6, PlayerProfile.ach7, PlayerProfile.ach8, PlayerProfile.ach9, PlayerProfile.ach10)
            + ", fullgame " + PlayerProfile.fullgame + ", noadd " + PlayerProfile.noadd + ", salespack " + PlayerProfile.salespack);
        s.AppendLine("Score: total stars " + Score.TotalStar());
        s.AppendLine("StageData: sequence " + StageData.SequenceLoader + ", block " + StageData.BlockLoader + ", graphics " + StageData.Graphics
            + ", sliders " + Num(StageData.Slider1) + " " + Num(StageData.Slider2) + " " + Num(StageData.Slider3));
        return s.ToString();
    }

    static string Num(float f)
    {
        // Up to three decimals, trailing zeros dropped and an invariant dot in any culture: 1f
        // prints 1, 0.5f prints 0.5, 0.12345f prints 0.123.
        return f.ToString("0.###", CultureInfo.InvariantCulture);
    }
}
