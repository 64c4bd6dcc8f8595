/*
 * Builds every scene the host can load, in code. Register maps each scene name to a builder
 * method, and each builder creates the named and tagged objects, components and field values that
 * the game scripts look up. Maze is the largest: it adds cameras, the player, audio, canvases and
 * UI widgets, an N by N floor of trigger tiles ringed by blockers, and eight route groups holding
 * hazards and pickups. Small helpers share the work: Make names, parents and tags an object,
 * Trigger adds a sized trigger box, and Tile, Blocker and Hazard fix sizes and heights on top of
 * Trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// The host's part of each scene: the objects that the scripts look up by name or tag, with the
/// components they get and the public fields that the inspector would fill, and no more.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The eight route groups, in Primary's routeGet_Original order: a maze keeps the one of its
    /// level and removes the others.
    /// </summary>
    public static readonly string[] Routes = { "Cheese", "Cake", "Nuts", "Badam", "Pan", "Fruits", "Jerry", "Raspberry" };

    public static void Register()
    {
        SceneManager.AddBuilder("Title", Title);
        SceneManager.AddBuilder("Achievements", Achievements);
        SceneManager.AddBuilder("Sample", Sample);
        for (int n = 5; n <= 12; n++)
        {
            // The copy is needed because a C# for loop shares one variable across iterations.
            // Without it every lambda would read n after the loop ends, 13, and build a 13x13
            // maze. With it, Maze_7x7 calls Maze(7).
            int size = n;
            // Names run from Maze_5x5 to Maze_12x12, eight sizes in all.
            SceneManager.AddBuilder("Maze_" + n + "x" + n, () => Maze(size));
        }
    }

    static void Title()
    {
        Make("Title_Cam").AddComponent<Title_Cam>();
        Make("Music").AddComponent<Slider>();
        Make("Game").AddComponent<Slider>();
        Source(Make("TitleMusic"), "TitleMusic");
        Make("Intro_Manager").AddComponent<UI_Intro>().bannerflag = true;
        Make("IntAccess_1_Img").AddComponent<Image>();
        Make("IntAccess_1_Txt").AddComponent<Text>();
        MakeButton("IntAccess_1_Btn");
        Make("GooglePlayHandler").AddComponent<GooglePlayHandler>();
    }

    static void Achievements()
    {
        GameObject board = Make("AchieveBoard");
        AchieveBoard achieve = board.AddComponent<AchieveBoard>();
        // Both sources go on the board object itself, so it carries two AudioSource components.
        achieve.S3 = Source(board, "AchieveMusic");
        achieve.S4 = Source(board, "Click");
        for (int i = 1; i <= 10; i++) Make("Image_" + i).AddComponent<Image>();
    }

    static void Sample()
    {
        Make("KeyboardOrbit").AddComponent<KeyboardOrbit>();
        GameObject walker = Make("Walker");
        walker.AddComponent<Animator>();
        walker.AddComponent<Walker>();
        Make("Loader").AddComponent<Loader>();
        Make("Scaler").AddComponent<Scaler>();
        GameObject wheel = Make("Wheel");
        wheel.AddComponent<Rigidbody>();
        ExampleWheelController controller = wheel.AddComponent<ExampleWheelController>();
        controller.acceleration = 100f;
        // The renderer sits on the wheel object itself; Host.Show reads _MotionAmount from its
        // material.
        controller.motionVectorRenderer = wheel.AddComponent<MeshRenderer>();
    }

    /// <summary>
    /// An NxN maze: block (i, j) is a 10-unit square at x = 10 i, z = 10 j, named Block_i_j. The
    /// player starts on Block_0_0 facing north (+z). Two Destiny blocks lie west of Block_0_1 and
    /// Block_0_2, the UnBlock tile takes the cell (N-1, 0), and blockers line the other edges.
    /// </summary>
    static void Maze(int n)
    {
        Make("Camera_" + n + "x" + n).AddComponent<Camera>();
        Make("UI_Cam").AddComponent<Camera>();
        Player();

        GameObject sounds = Make("WinLoseLifeCoin");
        SmallAudio small = sounds.AddComponent<SmallAudio>();
        small.Small_Src = sounds.AddComponent<AudioSource>();
        // Final_Music is a child of WinLoseLifeCoin with its own source, so the ending track does
        // not share Small_Src with the one-shot clips.
        small.FinalAud = Source(Make("Final_Music", sounds.transform), "Final");
        small.Coin_Clip = Clip("GameCoin");
        small.Life_Clip = Clip("GameLife");
        small.Lost_Clip = Clip("GameLost");
        small.Win_Clip = Clip("GameWin");

        GameObject handler = Make("UI_Handler");
        Source(handler, "UI_Click");
        UI_Game game = handler.AddComponent<UI_Game>();
        // These sprites carry only a name, which is what Host.Show prints for an Image whose
        // overrideSprite is set.
        game.Sprt1 = new Sprite { name = "Music_On" };
        game.Sprt2 = new Sprite { name = "Music_Off" };
        game.Sprt3 = new Sprite { name = "Sound_Off" };
        game.Sprt4 = new Sprite { name = "Sound_On" };
        Make("IAPManager").AddComponent<IAPManager>();
        // Maze_Audio goes on the object holding the Maze_Music source, and that object keeps the
        // 5x5 name at every maze size.
        Source(Make("Title_Controller_5x5"), "Maze_Music").gameObject.AddComponent<Maze_Audio>();

        foreach (string canvas in new[] { "Canvas_Pause", "Canvas_NextStage", "Canvas_Out", "Canvas_Story", "Canvas_Anim",
            "Canvas_Desc", "Canvas_Villain", "Canvas_Sure", "Canvas_5x5", "Canvas_Buy" })
            Make(canvas).AddComponent<Canvas>();
        // Find succeeds here because Canvas_5x5 was just created and is active; no other canvas
        // gets a raycaster.
        GameObject.Find("Canvas_5x5").AddComponent<GraphicRaycaster>();
        GameObject timer = Make("Timer");
        timer.AddComponent<Canvas>();
        timer.AddComponent<UI_Timer>();
        Make("Timer_Value").AddComponent<Text>();

        for (int v = 1; v <= 3; v++)
        {
            Make("Video_" + v).AddComponent<MeshRenderer>();
            Make("Seq_Story_" + v).AddComponent<VideoPlayer>();
        }
        // Only the third story player gets a clip, named Seq_Villain, with a length of 10.
        GameObject.Find("Seq_Story_3").GetComponent<VideoPlayer>().clip = new VideoClip { name = "Seq_Villain", length = 10 };
        // The end canvas, end video and fourth screen exist only in the 12x12 maze.
        if (n == 12)
        {
            Make("Canvas_End").AddComponent<Canvas>();
            Make("End_Video").AddComponent<VideoPlayer>();
            Make("Video_4").AddComponent<MeshRenderer>();
        }

        foreach (string image in new[] { "Failed_Reason", "Right_Dir", "Left_Dir", "Down_Dir", "Up_Dir", "JoyPad_2", "JoyPad_2_BG",
            "CoinAch", "LifeAch", "AdHolder", "HintImager", "Life_Image_Display_Out", "WinStar_01", "WinStar_02", "WinStar_03",
            "Blur_BG", "IntAccess_4_Img", "IntAccess_5_Img" })
            Make(image).AddComponent<Image>();
        // The list includes every button named in Host.Buttons, so Click can read their
        // interactable state.
        foreach (string button in new[] { "Skip_Tuts_9", "BG_Music", "Game_Music", "GetCoin", "GetLife", "Retry_Paid", "Pause",
            "Hint", "Buy", "Skip_Tuts_20", "Spend", "Hint_1", "Hint_2", "Hint_3", "Surrender_Lose", "Purchase_1", "Pack_5",
            "Pack_6", "Pack_7", "IntAccess_4_Btn", "IntAccess_5_Btn" })
            MakeButton(button);
        foreach (string text in new[] { "Steps", "TimePlayed", "Card", "Life", "Card_Display", "Life_Display", "Life_Display_Out",
            "LoadHinter", "Retry With Life", "X", "Free Retry", "TotalScore", "Reminder", "Descip3", "IntAccess_4_Txt", "IntAccess_5_Txt" })
            Make(text).AddComponent<Text>();
        Make("Hint_Text", null, "Hints").AddComponent<Text>();

        Make("Conf_1_Solid").AddComponent<RawImage>().gameObject.AddComponent<confload_1>();
        Make("Conf_Coin").AddComponent<RawImage>().gameObject.AddComponent<confload_5>();
        Make("Conf_Life").AddComponent<RawImage>().gameObject.AddComponent<confload_6>();

        // Block_i_j sits at x = 10 i, z = 10 j. The cell (N-1, 0) is skipped for UnBlock, so a 5x5
        // maze has 24 blocks, with UnBlock at x = 40, z = 0.
        for (int i = 0; i < n; i++)
        {
            for (int j = 0; j < n; j++)
            {
                if (i == n - 1 && j == 0) continue;
                Tile("Block_" + i + "_" + j, "Blocks", 10 * i, 10 * j);
            }
        }
        // Both Destiny tiles share one name and tag; they sit at x = -10, one cell west of
        // Block_0_2 and of Block_0_1.
        Tile("Destiny", "Destiny", -10, 20);
        Tile("Destiny", "Destiny", -10, 10);
        Tile("UnBlock", "UnBlock", 10 * (n - 1), 0);
        // The last block is centred at 10(N-1) with its edge 5 further out, and a 2-wide blocker
        // centred 6.5 out spans 5.5 to 7.5 past that centre, leaving a 0.5 gap. For N = 5, far is
        // 46.5; the west and south lines mirror this at -6.5.
        float far = 10 * (n - 1) + 6.5f;
        for (int k = 0; k < n; k++)
        {
            // The west wall leaves rows k = 1 and 2 open, the rows whose Destiny tiles lie beyond
            // it.
            if (k != 1 && k != 2) Blocker("LeftBlocker", -6.5f, 10 * k, 2, 10);
            Blocker("RightBlocker", far, 10 * k, 2, 10);
            Blocker("BottomBlocker", 10 * k, -6.5f, 10, 2);
            Blocker("TopBlocker", 10 * k, far, 10, 2);
        }

        // Each route gets a root object named from Routes; Primary.arrangeStage destroys every
        // group whose name differs from the level's route.
        Transform[] groups = new Transform[8];
        for (int r = 0; r < 8; r++) groups[r] = Make(Routes[r]).transform;

        // Most hazards sit at (20, 1, 0), over Block_2_0; Coin_Pickup, Life_Pickup, Hammer_2 and
        // Volcano sit at (10, 1, 10), over Block_1_1.
        GameObject claw = Hazard("Claw", groups[0], "Claw1", 20, 0);
        claw.AddComponent<Animator>();
        Source(claw, "Claw_Snap");
        claw.AddComponent<Claw>();
        Pickup<Coin>("Coin_Pickup", groups[0]);

        Flames("Fire", groups[1], "Fire1", "FireElement_1", 20, 0);
        // Fire_2 is placed at (30, 1, 30), over Block_3_3.
        Flames("Fire_2", groups[1], "Fire2", "FireElement_2", 30, 30);
        Pickup<Life>("Life_Pickup", groups[1]);

        GameObject freeze = Hazard("Freeze", groups[2], "Untagged", 20, 0);
        Source(freeze, "Freeze_Loop");
        freeze.AddComponent<Freeze>();

        GameObject hammerGroup = Make("HammerGroup", groups[3], "HammerGRP");
        GameObject hammer = Hazard("Hammer", hammerGroup.transform, "Untagged", 20, 0);
        Source(hammer, "Hammer_Hit");
        hammer.AddComponent<Animator>();
        hammer.AddComponent<Hammer>();
        Hazard("Hammer_2", groups[3], "Untagged", 10, 10).AddComponent<Hammer_2>();

        GameObject insect = Hazard("Insect", groups[4], "Untagged", 20, 0);
        insect.AddComponent<Animator>();
        insect.AddComponent<Insect>();

        GameObject light = Hazard("Lighting", groups[5], "Light_1", 20, 0);
        light.GetComponent<BoxCollider>().enabled = false;
        light.AddComponent<MeshRenderer>();
        Source(light, "Zap");
        light.AddComponent<Lighting>();

        GameObject police = Hazard("Police", groups[6], "Untagged", 20, 0);
        Source(police, "Siren");
        police.AddComponent<Police>();

        GameObject spike = Hazard("Spikes", groups[7], "Spike1", 20, 0);
        // The spike object is moved to y = -13.5, which is 14.5 below the height Hazard gives
        // every other hazard.
        spike.transform.position = new Vector3(20, 1 - 14.5f, 0);
        Spikes spikes = spike.AddComponent<Spikes>();
        spikes.Spike_Src_1 = Source(spike, "Spike_Up");
        spikes.Spike_Src_2 = Source(spike, "Spike_Down");
        GameObject volcano = Hazard("Volcano", groups[7], "Untagged", 10, 10);
        volcano.AddComponent<Volcano>().Volcano_Src_1 = Source(volcano, "Lava");
    }

    static void Player()
    {
        GameObject player = Make("ThePlayer", null, "Player");
        // y = 1 is the top face of Block_0_0, whose trigger box is 2 high and centred at y = 0.
        player.transform.position = new Vector3(0, 1, 0);
        player.AddComponent<Animator>();
        player.AddComponent<Rigidbody>();
        player.AddComponent<BoxCollider>();
        player.AddComponent<Primary>();
        foreach (string part in new[] { "Dress", "Hair", "Eyes", "Body" })
        {
            SkinnedMeshRenderer skin = Make(part, player.transform, "Skins").AddComponent<SkinnedMeshRenderer>();
            // Eyes and Body get two materials, while Dress and Hair get one; materials are named
            // like Eyes_0 and Eyes_1, and each part is a child tagged Skins.
            int count = part == "Eyes" || part == "Body" ? 2 : 1;
            Material[] materials = new Material[count];
            for (int m = 0; m < count; m++) materials[m] = new Material((Shader)null) { name = part + "_" + m };
            skin.sharedMaterials = materials;
        }
    }

    static void Tile(string name, string tag, float x, float z)
    {
        // Tiles are 10x2x10 triggers at y = 0, so neighbouring blocks spaced 10 apart meet edge to
        // edge.
        GameObject tile = Trigger(name, null, tag, new Vector3(x, 0, z), new Vector3(10, 2, 10));
        tile.AddComponent<MeshRenderer>();
        tile.AddComponent<MakeCount>();
    }

    static void Blocker(string tag, float x, float z, float width, float depth)
    {
        Trigger(tag, null, tag, new Vector3(x, 0, z), new Vector3(width, 4, depth)).AddComponent<Stopper>();
    }

    static GameObject Hazard(string name, Transform group, string tag, float x, float z)
    {
        // Every hazard is a 6x2x6 trigger at y = 1, smaller than the 10-unit cell beneath it.
        return Trigger(name, group, tag, new Vector3(x, 1, z), new Vector3(6, 2, 6));
    }

    /// <summary>
    /// An object with a trigger box of the given size at the given position.
    /// </summary>
    static GameObject Trigger(string name, Transform parent, string tag, Vector3 position, Vector3 size)
    {
        GameObject go = Make(name, parent, tag);
        go.transform.position = position;
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.size = size;
        return go;
    }

    /// <summary>
    /// A fire and its flames: Fire1 starts out, Fire2 starts burning.
    /// </summary>
    static void Flames(string name, Transform group, string tag, string element, float x, float z)
    {
        GameObject fire = Hazard(name, group, tag, x, z);
        // The collider is enabled only for the Fire2 tag, so the Fire1 hazard starts with its
        // trigger off.
        fire.GetComponent<BoxCollider>().enabled = tag == "Fire2";
        Fire flames = fire.AddComponent<Fire>();
        flames.Fire_Src_1 = Source(fire, "Fire_On");
        flames.Fire_Src_2 = Source(fire, "Fire_Off");
        flames.Fire_Src_3 = Source(fire, "Fire_Loop");
        // The particles sit on a child that is named and tagged after the element, for example
        // FireElement_1.
        Make(element, fire.transform, element).AddComponent<ParticleSystem>();
    }

    static void Pickup<T>(string name, Transform group) where T : Component
    {
        Hazard(name, group, "Untagged", 10, 10).AddComponent<T>();
    }

    static GameObject Make(string name, Transform parent = null, string tag = null)
    {
        GameObject go = new GameObject(name);
        // The parent is set before the tag; a null tag leaves the object's default tag in place.
        if (parent != null) go.transform.parent = parent;
        if (tag != null) go.tag = tag;
        return go;
    }

    static void MakeButton(string name)
    {
        GameObject go = Make(name);
        go.AddComponent<Image>();
        go.AddComponent<Button>();
    }

    static AudioSource Source(GameObject go, string clip)
    {
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = Clip(clip);
        return source;
    }

    static AudioClip Clip(string name)
    {
        // A clip carries only its name; Source puts it on a new AudioSource and returns that
        // source so callers can store it in script fields.
        return new AudioClip { name = name };
    }
}
