/*
 * Ends the round when the player stays inside this trigger for Inter_Freeze seconds (2 s from
 * Start), with a countdown and a blinking warning. Update keeps a running clock, which
 * OnTriggerEnter resets while it starts the sound. On every physics step the player stays inside,
 * OnTriggerStay shows the countdown and toggles each Skins-tagged mesh in quarter-second steps.
 * Once the clock reaches Inter_Freeze, it sets the game-over flags, freezes time and shows the
 * retry screen. OnTriggerExit hides the countdown, shows the meshes again and stops the sound.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Freeze : MonoBehaviour {

    public float timeSet_Freeze;
    public float Inter_Freeze;
    public GameObject G6;
    MakeCount MK;
    Animator anim1;
    Primary Prime;
    public AudioSource Freeze_Src_1;
    float aud_reducer;
    float aud_reducer_new;
    float tester_x;
    float tester_y;

    void Awake () {
        // The AudioSource on this GameObject replaces any inspector assignment.
        Freeze_Src_1 = GetComponent<AudioSource>();
    }

	void Start () {
        timeSet_Freeze = 0.0f;
        Inter_Freeze = 2.0f;
        G6 = GameObject.FindGameObjectWithTag("Blocks");
        MK = G6.GetComponent<MakeCount>();
        aud_reducer = 1.0f;
        aud_reducer_new = 1.0f;
	}
	
	void Update () {
        // The clock keeps running while the player is outside. Only a new OnTriggerEnter restarts
        // it, so stay time is measured from the latest entry.
        timeSet_Freeze += Time.deltaTime;
    }

    void OnTriggerEnter (Collider Hero) {
        if (Hero.tag == "Player")
        {
            timeSet_Freeze = 0.0f;
            // The volume follows StageData.Slider2 scaled by 0.4. Example: a slider value of 0.5
            // gives 0.2.
            Freeze_Src_1.volume = StageData.Slider2 * 0.4f;
            Freeze_Src_1.Play();
        }
    }

    void OnTriggerStay (Collider Hero) {
        GameObject player = GameObject.Find("ThePlayer");
        Prime = player.GetComponent<Primary>();
        Canvas timerCanvas = GameObject.Find("Timer").GetComponent<Canvas>();
        Text timerText = GameObject.Find("Timer_Value").GetComponent<Text>();
        // These lookups run for every collider that stays in the trigger, before the tag check.
        // Timer, Timer_Value and ThePlayer must exist and be active, because GameObject.Find skips
        // inactive objects and GetComponent on its null result throws.
        GameObject[] skins = GameObject.FindGameObjectsWithTag("Skins");
        // blinkStep is a local reset to 0 on every call, so several steps can pass in one call;
        // each frame the skins end up in the state of the last elapsed quarter second.
        int blinkStep = 0;
        if (Hero.tag == "Player")
        {
            timerCanvas.enabled = true;
            // Mathf.RoundToInt rounds halves to the nearest even number. After 0.5 s the remainder
            // 1.5 shows as 2; after 1.4 s the remainder 0.6 shows as 1.
            int remaining = Mathf.RoundToInt(Inter_Freeze - timeSet_Freeze);
            if (remaining >= 0) {
                timerText.text = "" + remaining + "";
            }
            if (timeSet_Freeze < Inter_Freeze) {
                // Example: at 1.3 s the chain passes steps 1 through 5 in one call and ends with
                // the meshes shown; at 1.6 s it ends on step 6 with them hidden. Before 0.25 s no
                // mesh is changed.
                if (timeSet_Freeze >= 0.25f && blinkStep == 0) {
                    blinkStep = 1;
                    for(int i = 0; i < skins.Length; i++) {
                        skins[i].gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
                    }
                }
                if (timeSet_Freeze >= 0.50f && blinkStep == 1) {
                    blinkStep = 2;
                    for(int i = 0; i < skins.Length; i++) {
                        skins[i].gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                    }
                }
                if (timeSet_Freeze >= 0.75f && blinkStep == 2) {
                    blinkStep = 3;
                    for(int i = 0; i < skins.Length; i++) {
                        skins[i].gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
                    }
                }
                if (timeSet_Freeze >= 1.0f && blinkStep == 3) {
                    blinkStep = 4;
                    for(int i = 0; i < skins.Length; i++) {
                        skins[i].gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                    }
                }
                if (timeSet_Freeze >= 1.25f && blinkStep == 4) {
                    blinkStep = 5;
                    for(int i = 0; i < skins.Length; i++) {
                        skins[i].gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
                    }
                }
                if (timeSet_Freeze >= 1.5f && blinkStep == 5) {
                    blinkStep = 6;
                    for(int i = 0; i < skins.Length; i++) {
                        skins[i].gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                    }
                }
                if (timeSet_Freeze >= 1.75f && blinkStep == 6) {
                    blinkStep = 7;
                    for(int i = 0; i < skins.Length; i++) {
                        skins[i].gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
                    }
                }
                if (timeSet_Freeze >= 2.0f && blinkStep == 7) {
                    blinkStep = 8;
                    for(int i = 0; i < skins.Length; i++) {
                        skins[i].gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                    }
                }
                if (timeSet_Freeze >= 2.25f && blinkStep == 8) {
                    blinkStep = 9;
                    for(int i = 0; i < skins.Length; i++) {
                        skins[i].gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
                    }
                }
            }
            // This is checked on each stay step once the clock reaches Inter_Freeze. FreezeDefine
            // waits in real time, so it still finishes while timeScale is 0.
            if (timeSet_Freeze >= Inter_Freeze) {
                MK.GameOver = -1;
                anim1 = player.GetComponent<Animator>();
                anim1.SetInteger("IsWalk", 5);
                Prime.GameComplete = 1;
                Time.timeScale = 0;
                StartCoroutine(FreezeDefine());
            }
        }
    }

    void OnTriggerExit (Collider Hero) {
        // There is no tag check here, so any collider leaving restores the meshes, hides the
        // countdown and stops the sound.
        GameObject[] skins = GameObject.FindGameObjectsWithTag("Skins");
        Canvas timerCanvas = GameObject.Find("Timer").GetComponent<Canvas>();
        timerCanvas.enabled = false;
        for(int i = 0; i < skins.Length; i++) {
            skins[i].gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
        }
        Freeze_Src_1.Stop();
    }

    IEnumerator FreezeDefine() {
        yield return new WaitForSecondsRealtime(0.3f);
        GameObject Game_GO = GameObject.Find("UI_Handler");
        UI_Game Game = Game_GO.GetComponent<UI_Game>();
        Image fail = GameObject.Find("Failed_Reason").GetComponent<Image>();
        fail.overrideSprite = Resources.Load<Sprite>("Retry/Freeze");
        Game.RetryCmd();
    }
}
