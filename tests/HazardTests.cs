using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Xunit;

/// <summary>
/// The route groups' hazards and pickups, met by walking onto their cells: hazards at cell (2,0)
/// ("R2": RightArrow two blocks), the second hazard of a group and the pickups at cell (1,1)
/// ("U1R1").
/// </summary>
public class HazardTests
{
    /// <summary>
    /// Scaled time when the level's first frame began: the hazards' own clocks read the time
    /// since then.
    /// </summary>
    static float start;

    /// <summary>
    /// A first start, then block `block` of sequence 0 (route group `block`); the save folder.
    /// </summary>
    static string Level(int block)
    {
        string save = Play.Fresh();
        start = Time.time;
        Play.Level(0, block);
        return save;
    }

    static float Now { get { return Time.time - start; } }

    static void Go(string path)
    {
        foreach (string leg in path.Split(' '))
            Play.Walk(leg[0] == 'R' ? KeyCode.RightArrow : KeyCode.UpArrow, leg[1] - '0');
    }

    /// <summary>
    /// Ticks until the level has run the given seconds of game time or the lose screen shows,
    /// closing the hint panel (which stops time) when it opens.
    /// </summary>
    static void Until(float seconds)
    {
        for (int f = 0; f < 60 * seconds + 60 && Now < seconds && !Play.On("Canvas_Out"); f++)
        {
            if (Play.On("Canvas_Story")) Host.Run("key Escape 1");
            else Host.Frames(1);
        }
        for (int f = 0; f < 30 && Time.timeScale == 0 && !Play.On("Canvas_Out"); f++) Host.Frames(1);
    }

    static string Reason()
    {
        return Play.Get<Image>("Failed_Reason").overrideSprite.name;
    }

    /// <summary>Each hazard ends the run with its own reason on the lose screen.</summary>
    [Theory]
    [InlineData(0, "R2", "Claw")]
    [InlineData(1, "R2", "Flame")]
    [InlineData(2, "R2", "Freeze")]
    [InlineData(3, "R2", "Hammer")]
    [InlineData(3, "U1 R1", "Hammer")]
    [InlineData(5, "R2", "Zapper")]
    [InlineData(6, "R2", "Cops")]
    [InlineData(7, "R2", "Spikes")]
    [InlineData(7, "U1 R1", "Volcano")]
    public void HazardEndsTheRun(int block, string path, string reason)
    {
        Level(block);
        Go(path);
        Until(7);
        Assert.True(Play.On("Canvas_Out"));
        Assert.Equal(reason, Reason());
    }

    /// <summary>The insect tints every material of the player green and stops it.</summary>
    [Fact]
    public void InsectTintsThePlayerGreenAndStopsIt()
    {
        Level(4);
        Play.Walk(KeyCode.RightArrow, 2);
        Vector3 caught = Play.Player.transform.position;
        Play.Walk(KeyCode.UpArrow);
        Assert.Equal(1, Play.Player.GameComplete);
        Assert.Equal(caught, Play.Player.transform.position);
        foreach (string part in new[] { "Dress", "Hair", "Eyes", "Body" })
            foreach (Material material in Play.Get<SkinnedMeshRenderer>(part).materials)
                Assert.Equal(new Color32(117, 191, 0, 255), (Color32)material.color);
        Assert.Equal("Insect_Controller", Play.Get<Animator>("Insect").runtimeAnimatorController?.name);
    }

    /// <summary>A coin or a life adds one to the saved count, plays its sound and confetti, and goes.</summary>
    [Theory]
    [InlineData(0, "Coin", "GameCoin", "Conf_Coin", "Card")]
    [InlineData(1, "Life", "GameLife", "Conf_Life", "Life")]
    public void PickupAddsOneAndVanishes(int block, string pickup, string clip, string confetti, string counter)
    {
        string save = Level(block);
        Go("U1 R1");
        Assert.Empty(pickup == "Coin" ? Object.FindObjectsOfType<Coin>() : (Object[])Object.FindObjectsOfType<Life>());
        Assert.Equal(clip, Play.Get<SmallAudio>("WinLoseLifeCoin").Small_Src.lastOneShot.name);
        Assert.True(Play.Get<RawImage>(confetti).enabled);
        Assert.Equal("1", Play.Get<Text>(counter).text);
        using (BinaryReader saved = new BinaryReader(File.OpenRead(save + "/Player.bin")))
        {
            saved.ReadInt64();
            Assert.Equal(pickup == "Life" ? 1 : 0, saved.ReadInt32());
            Assert.Equal(pickup == "Coin" ? 1 : 0, saved.ReadInt32());
        }
    }

    /// <summary>Rule: Claw1, Fire1, Light_1 and Spike1 are safe before their live window and from its end to the next cycle's.</summary>
    [Theory]
    [InlineData(0, "Claw", 4.2f, 5f, 8f)]
    [InlineData(1, "Flame", 3f, 6f, 12f)]
    [InlineData(5, "Zapper", 3f, 6f, 12f)]
    [InlineData(7, "Spikes", 3f, 6f, 12f)]
    public void TimedHazardCatchesOnlyInItsWindow(int block, string reason, float opens, float closes, float cycle)
    {
        Level(block);
        Play.Walk(KeyCode.RightArrow, 2);
        Until(opens - 0.6f);
        Play.Walk(KeyCode.LeftArrow);
        Assert.False(Play.On("Canvas_Out"));
        Until(closes + 0.1f);
        Play.Walk(KeyCode.RightArrow);
        Until(cycle + opens - 0.1f);
        Assert.False(Play.On("Canvas_Out"));
        Until(cycle + opens + 0.5f);
        Assert.True(Play.On("Canvas_Out"));
        Assert.Equal(reason, Reason());
    }

    /// <summary>Rule: Fire2 is out from 9 s and lights its own flames at 12 s; Fire1's stay out until 15 s.</summary>
    [Fact]
    public void EachFireSwitchesOnlyItsOwnFlames()
    {
        Level(1);
        Until(9.1f);
        Assert.False(Play.Get<BoxCollider>("Fire_2").enabled);
        Until(12.1f);
        Assert.True(Play.Get<BoxCollider>("Fire_2").enabled);
        Assert.True(Play.Get<ParticleSystem>("FireElement_2").isPlaying);
        Assert.False(Play.Get<ParticleSystem>("FireElement_1").isPlaying);
    }

    /// <summary>Rule: Freeze needs 2 s and Volcano 4 s inside; leaving earlier hides the countdown and restarts it.</summary>
    [Theory]
    [InlineData(2, "R2", "Freeze", 2f)]
    [InlineData(7, "U1 R1", "Volcano", 4f)]
    public void DwellHazardNeedsItsTimeInside(int block, string path, string reason, float dwell)
    {
        Level(block);
        Go(path);
        Until(Now + dwell - 0.6f);
        Assert.True(Play.On("Timer"));
        Play.Walk(KeyCode.LeftArrow);
        Assert.False(Play.On("Timer"));
        Until(Now + 1f);
        Play.Walk(KeyCode.RightArrow);
        Until(Now + dwell - 0.6f);
        Assert.False(Play.On("Canvas_Out"));
        Until(Now + 1.2f);
        Assert.True(Play.On("Canvas_Out"));
        Assert.Equal(reason, Reason());
    }

    /// <summary>Rule: the siren's volume falls off by distance band (0.35 near, 0.25 from 40 units).</summary>
    [Fact]
    public void SirenVolumeFallsOffWithDistance()
    {
        Level(6);
        AudioSource siren = Play.Get<AudioSource>("Police");
        Assert.Equal(0.7f * 0.35f * 0.35f, siren.volume, 4);
        Host.Run("key UpArrow " + (1 + 4 * Play.Block + 3));
        Host.Frames(1);
        Assert.Equal(0.7f * 0.25f * 0.35f, siren.volume, 4);
    }
}
