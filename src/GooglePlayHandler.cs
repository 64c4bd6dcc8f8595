/*
 * Signs the player into Google Play Games when the scene starts, and shows an offline banner if
 * sign-in fails. It also offers static helpers that post a score and open the leaderboard screen
 * through Unity's Social API.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class GooglePlayHandler : MonoBehaviour
{

    public bool bannerDisplay;
    UI_Intro usi;

    private void Awake() {
    }

    void Start()
    {
        HideError();
        // Builds a default configuration. InitializeInstance must come before Activate, which
        // routes Social calls to Play Games.
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
            .Build();

        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();

        if (!Social.localUser.authenticated)
        {
            // Authenticate reports through a callback, so the banner is shown or hidden when
            // sign-in finishes, not within Start.
            Social.localUser.Authenticate(success =>
            {
                if (success)
                {
                    Debug.Log("Logged In");
                    HideError();
                }
                else
                {
                    Debug.Log("Offline");
                    ShowError();
                }
            });
        }
        else
        {
            Debug.Log("Logged In");
            HideError();
        }
    }

    public static void AddScoreLeaderboard(string table, int score)
    {
        // The callback only logs the outcome; the caller gets no result back.
        Social.ReportScore(score, table, success =>
        {
            if (success)
            {
                Debug.Log("Scores Added");
            }
            else
            {
                Debug.Log("Connection Issue");
            }
        });
    }

    public static void ShowScoreLeaderboard()
    {
        Social.ShowLeaderboardUI();
    }

    public void HideError() {
        // GameObject.Find returns only active objects, so all these UI objects must be active in
        // the scene or GetComponent throws.
        var img = GameObject.Find("IntAccess_1_Img").GetComponent<Image>();
        img.enabled = false;
        var txt = GameObject.Find("IntAccess_1_Txt").GetComponent<Text>();
        txt.enabled = false;
        var btn = GameObject.Find("IntAccess_1_Btn").GetComponent<Button>();
        btn.enabled = false;
        var btnImg = GameObject.Find("IntAccess_1_Btn").GetComponent<Image>();
        btnImg.enabled = false;
    }

    public void ShowError() {
        // Keeps this component's object across scene loads. The banner is shown only when
        // UI_Intro.bannerflag is true.
        DontDestroyOnLoad(this);
        usi = GameObject.Find("Intro_Manager").GetComponent<UI_Intro>();
        bannerDisplay = usi.bannerflag;
        if (bannerDisplay) {
            var img = GameObject.Find("IntAccess_1_Img").GetComponent<Image>();
            img.enabled = true;
            var txt = GameObject.Find("IntAccess_1_Txt").GetComponent<Text>();
            txt.enabled = true;
            var btn = GameObject.Find("IntAccess_1_Btn").GetComponent<Button>();
            btn.enabled = true;
            var btnImg = GameObject.Find("IntAccess_1_Btn").GetComponent<Image>();
            btnImg.enabled = true;
        }
    }
}
