using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Hints, achievements, the shop and the ads (jobs 23, 26, 27 and 28), and the saves they write.
/// </summary>
public class ShopTests
{
    static readonly string[] Tiers = { "FIRST_MISSION", "2_MISSIONS", "3_MISSIONS", "4_MISSIONS", "5_MISSIONS",
        "6_MISSIONS", "7_MISSIONS", "8_MISSIONS", "9_MISSIONS" };

    static bool Live(string button)
    {
        return Play.Get<Button>(button).interactable;
    }

    static string Text(string name)
    {
        return Play.Get<Text>(name).text;
    }

    static bool Raycasts
    {
        get { return Play.Get<GraphicRaycaster>("Canvas_5x5").enabled; }
    }

    static PurchaseEventArgs Bought(string id)
    {
        return new PurchaseEventArgs(new Product(new ProductDefinition(id, ProductType.Consumable)));
    }

    static void Escape()
    {
        Host.Run("key Escape 1");
        Host.Frames(1);
    }

    /// <summary>
    /// The star tiers saved in Achieve.bin.
    /// </summary>
    static int Unlocked()
    {
        Score.Ach_Load();
        return PlayerProfile.ach1 + PlayerProfile.ach2 + PlayerProfile.ach3 + PlayerProfile.ach4 + PlayerProfile.ach5
            + PlayerProfile.ach6 + PlayerProfile.ach7 + PlayerProfile.ach8 + PlayerProfile.ach9;
    }

    /// <summary>
    /// The panel opens after the countdown on line 0, tab 2 shows line 1, tab 3 asks for a
    /// coin and spending it shows the question.
    /// </summary>
    [Fact]
    public void HintsOpenAfterTheCountdownAndTheQuestionCostsACoin()
    {
        Play.Fresh();
        Play.Level(0, 2);
        Host.Frames(170);
        Assert.False(Play.On("Canvas_Story"));
        Host.Frames(15);
        Assert.True(Play.On("Canvas_Story"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(Primary.HintString[0, 2, 0], Text("Hint_Text"));
        Host.Click("UI_Handler", "ToHint_2");
        Assert.Equal(Primary.HintString[0, 2, 1], Text("Hint_Text"));
        Host.Click("UI_Handler", "ToHint_3");
        Assert.True(Play.On("Canvas_Sure"));
        Assert.Equal("Sure to Spend 1 Coin from 0 ?", Text("Reminder"));
        Assert.False(Live("Spend"));

        Score.Player_Save(0, 0, 0, 1);
        Host.Click("UI_Handler", "ToHint_3");
        Assert.True(Live("Spend"));
        Host.Click("UI_Handler", "AcceptHint");
        Assert.False(Play.On("Canvas_Sure"));
        Assert.Equal("What number does a cross in Roman numerals denote?", Text("Hint_Text"));
        Assert.Equal("0", Text("Card"));
    }

    /// <summary>
    /// 160 stars unlock the nine star tiers, two on the first frame then one a frame, each
    /// saved and reported; the last level's flag stays off.
    /// </summary>
    [Fact]
    public void StarTiersUnlockOneAFrame()
    {
        Play.Fresh();
        for (int level = 0; level < 53; level++) Score.SaveStar(level / 8, level % 8, 30);
        Score.SaveStar(6, 5, 200);
        string log = Play.Log(() =>
        {
            Play.Level(0, 2);
            Assert.Equal(2, Unlocked());
            for (int tier = 3; tier <= 9; tier++)
            {
                Host.Frames(1);
                Assert.Equal(tier, Unlocked());
            }
        });
        Assert.Equal(0, PlayerProfile.ach10);
        foreach (string tier in Tiers) Assert.Contains("ReportProgress(ACHIEVEMENT_" + tier + "_ID, 100)", log);
    }

    /// <summary>
    /// Winning sequence 7 block 7 unlocks the final achievement, and the star tier that
    /// the win reaches (19 + 3 stars) keeps it.
    /// </summary>
    [Fact]
    public void TheLastLevelUnlocksTheFinalAchievement()
    {
        Play.Fresh();
        for (int block = 0; block < 6; block++) Score.SaveStar(0, block, 30);
        Score.SaveStar(0, 6, 200);
        Score.Player_Save(7, 7, 0, 0);
        Score.Boughtthegame();
        Score.CancelAds();
        string log = Play.Log(() =>
        {
            Play.Level(7, 7, "Maze_12x12");
            Assert.Equal(1, Unlocked());
            Play.Walk(KeyCode.RightArrow);
            Play.Walk(KeyCode.UpArrow, 2);
            Play.Walk(KeyCode.LeftArrow, 2);
        });
        Assert.True(Play.On("Canvas_NextStage"));
        Assert.Contains("ReportProgress(ACHIEVEMENT_FINAL_ID, 100)", log);
        Assert.Equal(2, Unlocked());
        Assert.Equal(1, PlayerProfile.ach10);
    }

    /// <summary>
    /// The shop opens over a frozen game, every pack is asked for and answered unpaid with
    /// nothing given, no receipt is found, and Escape closes it.
    /// </summary>
    [Fact]
    public void PacksAreAskedForAndAnsweredUnpaid()
    {
        Play.Fresh();
        Play.Level(0, 2);
        Play.PastHint();
        Host.Click("UI_Handler", "purchaseshow");
        Assert.True(Play.On("Canvas_Buy"));
        Assert.Equal(0f, Time.timeScale);
        string[] packs = { "survive1", "survive2", "survive3", "survive4", "loads", "fullgame", "salespack" };
        string log = Play.Log(() =>
        {
            for (int pack = 1; pack <= 7; pack++) Host.Click("UI_Handler", "BuyPack" + pack + "Btn");
            Assert.False(IAPManager.Instance.ChkSales());
            Assert.False(IAPManager.Instance.Chkgame());
            Assert.False(IAPManager.Instance.Chkads());
        });
        foreach (string id in packs)
        {
            Assert.Contains("Purchasing product asychronously: '" + id + "'", log);
            Assert.Contains("Product: '" + id + "', PurchaseFailureReason: PaymentDeclined", log);
        }
        Assert.Equal("0", Text("Card"));
        Assert.Equal("0", Text("Life"));
        Assert.True(Live("Pack_5") && Live("Pack_6") && Live("Pack_7"));
        Escape();
        Assert.False(Play.On("Canvas_Buy"));
        Assert.Equal(1f, Time.timeScale);
    }

    /// <summary>
    /// ProcessPurchase: packs 1-4 add 10, 20, 40 and 60 lives and coins; packs 5-7 set their flag
    /// and grey their button; an unknown product changes nothing.
    /// </summary>
    [Fact]
    public void ProcessPurchaseGrantsEachPack()
    {
        Play.Fresh();
        Play.Level(0, 2);
        IAPManager store = IAPManager.Instance;
        int total = 0;
        foreach ((string id, int amount) in new[] { ("survive1", 10), ("survive2", 20), ("survive3", 40), ("survive4", 60) })
        {
            Assert.Equal(PurchaseProcessingResult.Complete, store.ProcessPurchase(Bought(id)));
            total += amount;
            Host.Frames(1);
            Assert.Equal("" + total, Text("Card"));
            Assert.Equal("" + total, Text("Life"));
        }
        Assert.Contains("NO PACK MATCHES", Play.Log(() => store.ProcessPurchase(Bought("survive5"))));
        string[] buttons = { "Pack_5", "Pack_6", "Pack_7" };
        string[] ids = { "loads", "fullgame", "salespack" };
        for (int i = 0; i < 3; i++)
        {
            Assert.True(Live(buttons[i]));
            store.ProcessPurchase(Bought(ids[i]));
            Host.Frames(1);
            Assert.False(Live(buttons[i]));
        }
        Assert.Equal("130", Text("Card"));
        Assert.True(PlayerProfile.noadd && PlayerProfile.fullgame && PlayerProfile.salespack);
    }

    /// <summary>
    /// Paywall: sequence 2 plays freely; past it without the full game the shop is forced open and
    /// Escape cannot close it, until the full game is bought.
    /// </summary>
    [Fact]
    public void TheShopIsForcedOpenPastSequenceTwo()
    {
        Play.Fresh();
        Score.Player_Save(3, 2, 0, 0);
        Play.Level(2, 2, "Maze_7x7");
        Host.Frames(5);
        Assert.False(Play.On("Canvas_Buy"));
        Play.Level(3, 2, "Maze_8x8");
        Host.Frames(5);
        Assert.True(Play.On("Canvas_Buy"));
        Assert.False(Live("Skip_Tuts_20"));
        Escape();
        Assert.True(Play.On("Canvas_Buy"));
        Assert.Equal(0f, Time.timeScale);

        IAPManager.Instance.ProcessPurchase(Bought("fullgame"));
        Host.Frames(1);
        Assert.True(Live("Skip_Tuts_20"));
        Escape();
        Assert.False(Play.On("Canvas_Buy"));
        Assert.Equal(1f, Time.timeScale);
    }

    /// <summary>
    /// A finished rewarded ad blocks input while it plays, then adds a coin (or a life),
    /// shows the reward and turns its own button off for the hour.
    /// </summary>
    [Fact]
    public void FinishedAdsGiveACoinAndALife()
    {
        Play.Fresh();
        Play.Level(0, 2);
        Play.PastHint();
        Assert.True(Live("GetCoin") && Live("GetLife"));
        Host.Click("UI_Handler", "GetCoinCall");
        Host.Frames(60);
        Assert.True(Play.Get<Image>("AdHolder").enabled);
        Assert.False(Raycasts);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("0", Text("Card"));
        Host.Frames(1);
        Assert.Equal("1", Text("Card"));
        Assert.True(Play.Get<Image>("CoinAch").enabled);
        Assert.True(Raycasts);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Live("GetCoin"));
        Assert.True(Live("GetLife"));

        Host.Click("UI_Handler", "GetLifeCall");
        Host.Frames(61);
        Assert.Equal("1", Text("Life"));
        Assert.True(Play.Get<Image>("LifeAch").enabled);
        Assert.False(Live("GetLife"));
        Assert.True(Raycasts);
    }

    /// <summary>
    /// A skipped or failed rewarded ad gives nothing and starts no cooldown; it only hides its
    /// overlay and restores input and time.
    /// </summary>
    [Fact]
    public void SkippedOrFailedAdsOnlyRestoreInputAndTime()
    {
        Play.Fresh();
        Play.Level(0, 2);
        Play.PastHint();
        foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed })
        {
            foreach (string call in new[] { "GetCoinCall", "GetLifeCall" })
            {
                Advertisement.nextResult = result;
                Host.Click("UI_Handler", call);
                Host.Frames(60);
                Assert.False(Raycasts);
                Host.Frames(1);
                Assert.True(Raycasts);
                Assert.False(Play.Get<Image>("AdHolder").enabled);
                Assert.Equal(1f, Time.timeScale);
                Assert.Equal("0", Text("Card"));
                Assert.Equal("0", Text("Life"));
                Assert.True(Live("GetCoin") && Live("GetLife"));
            }
        }
    }

    /// <summary>
    /// Cooldown: a reward button stays off in the level's first 2 s, and after that while its last
    /// reward is under an hour old (59 minutes) but not an hour or more (61 minutes).
    /// </summary>
    [Fact]
    public void RewardButtonsWaitAnHour()
    {
        Play.Fresh();
        Score.SaveTheTime(DateTime.Now.AddMinutes(-61), DateTime.Now.AddMinutes(-59));
        Play.Level(0, 2);
        Host.Frames(100);
        Assert.False(Live("GetCoin"));
        Host.Frames(30);
        Assert.True(Live("GetCoin"));
        Assert.False(Live("GetLife"));
    }

    /// <summary>
    /// An odd block shows one ad, freezing input and time until it answers; the no-ads
    /// pack and even blocks show none.
    /// </summary>
    [Fact]
    public void OddBlocksShowAnAdWithoutTheNoAdsPack()
    {
        Play.Fresh();
        Play.Level(0, 1);
        int frames = 0;
        while (Raycasts && frames < 150)
        {
            Host.Frames(1);
            frames++;
        }
        Assert.InRange(frames, 85, 100);
        Assert.Equal(0f, Time.timeScale);
        string log = Play.Log(() => Host.Frames(60));
        Assert.Contains("Ad Done", log);
        Assert.True(Raycasts);
        Assert.Equal(1f, Time.timeScale);
        Assert.DoesNotContain("Show(", log);

        Score.CancelAds();
        Assert.DoesNotContain("Show(", Play.Log(() => { Play.Level(0, 1); Host.Frames(100); }));
        Play.Fresh();
        Assert.DoesNotContain("Show(", Play.Log(() => { Play.Level(0, 2); Host.Frames(100); }));
    }

    /// <summary>
    /// Saves: lives, coins and packs (Player.bin), achievements (Achieve.bin) and stars
    /// (Stars.bin) are read back by a fresh start on the same save folder.
    /// </summary>
    [Fact]
    public void SavesAreReadBackOnAFreshStart()
    {
        string save = Play.Fresh();
        Play.Level(0, 2);
        IAPManager.Instance.ProcessPurchase(Bought("survive1"));
        IAPManager.Instance.ProcessPurchase(Bought("fullgame"));
        Score.SaveStar(0, 0, 30);
        Host.Frames(1);

        Play.Fresh();
        Host.Start("Title", save);
        Host.Frames(1);
        Assert.DoesNotContain("ReportProgress", Play.Log(() => Play.Level(0, 0)));
        Assert.Equal("10", Text("Card"));
        Assert.Equal("10", Text("Life"));
        Host.Run("key JoystickButton3 1");
        Host.Frames(1);
        Assert.True(Play.On("Canvas_Villain"));
        Assert.False(Live("Pack_6"));
        Host.Start("Achievements", save);
        Host.Frames(1);
        Assert.Equal("A1_1", Play.Get<Image>("Image_1").overrideSprite.name);
        Assert.Equal("A2_2", Play.Get<Image>("Image_2").overrideSprite.name);
    }
}
