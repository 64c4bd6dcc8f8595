/*
 * Runs a repeating 12-second fire hazard and ends the round when the player touches it. Each
 * frame, Update picks a volume factor from the player's distance, then advances a phase clock held
 * in timeSet_Spikes and Done. Objects tagged Fire1 light at 3 s and go out at 6 s; objects tagged
 * Fire2 go out at 9 s and relight at 12 s, and then the clock restarts. Lighting plays a one-shot,
 * the loop source and the tagged particle systems, and enables the trigger collider. A player
 * entering that trigger sets the game-over flags, freezes time and shows the retry screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Fire : MonoBehaviour {

    public float timeSet_Spikes;
    public float Inter_Spikes_1;
    public float Outer_Spikes_1;
    public float Inter_Spikes_2;
    public float Outer_Spikes_2;
    public GameObject G5;
    GameObject player;
    int Done;
    MakeCount MK;
    Primary Prime;
    Animator anim1;
    GameObject G6;
    GameObject[] flames=new GameObject[40];

    public AudioSource Fire_Src_1;
    public AudioSource Fire_Src_2;
    public AudioSource Fire_Src_3;
    public AudioClip Fire_Clip_1;
    public AudioClip Fire_Clip_2;

    float tester_x;
    float tester_y;
    float aud_reducer;

    /// <summary>
    /// Awake runs before Start and Update, so the clips and the loop volume are set before any
    /// one-shot plays. The clip fields take whatever clip each source holds, which replaces any
    /// inspector value.
    /// </summary>
    void Awake () {
        Fire_Clip_1 = Fire_Src_1.clip;
        Fire_Clip_2 = Fire_Src_2.clip;
        Fire_Src_3.volume = StageData.Slider2 * 0.35f;
    }

	void Start () {
        timeSet_Spikes = 0.0f;
        Inter_Spikes_1 = 3.0f;
        Outer_Spikes_1 = 6.0f;
        Inter_Spikes_2 = 9.0f;
        Outer_Spikes_2 = 12.0f;
        G5 = GameObject.FindGameObjectWithTag("Blocks");
        MK = G5.GetComponent<MakeCount>();
        Done = 0;
        player = GameObject.Find("ThePlayer");
        Prime = player.GetComponent<Primary>();
        anim1 = player.GetComponent<Animator>();
	}

	void Update () {
        // The offsets are measured on the ground plane (x and z). The bands give 1.0 while the z
        // offset is under 40, 0.75 from 40 to under 80, and 0.25 once either offset reaches 80.
        // Example: an offset of (10, 65) falls in the 60–80 band and gives 0.75. At an x offset of
        // exactly -60 no branch matches, so the previous value stays.
        tester_x = GameObject.Find("ThePlayer").GetComponent<Transform>().position.x - this.gameObject.GetComponent<Transform>().position.x;
        tester_y = GameObject.Find("ThePlayer").GetComponent<Transform>().position.z - this.gameObject.GetComponent<Transform>().position.z;
        if (tester_x > (-40) && tester_x < 40) {
            if (tester_y > (-40) && tester_y < 40) {
                aud_reducer = 1.0f;
            }
            if ((tester_y > (-60) && tester_y <= (-40)) || (tester_y >= 40 && tester_y < 60)) {
                aud_reducer = 0.75f;
            }
            if ((tester_y > (-80) && tester_y <= (-60)) || (tester_y >= 60 && tester_y < 80)) {
                aud_reducer = 0.75f;
            }
            else if (tester_y >= 80 || tester_y <= (-80)) {
                aud_reducer = 0.25f;
            }
        }
        else if ((tester_x > (-60) && tester_x <= (-40)) || (tester_x >= 40 && tester_x < 60)) {
            if (tester_y > (-40) && tester_y < 40) {
                aud_reducer = 1.0f;
            }
            if ((tester_y > (-60) && tester_y <= (-40)) || (tester_y >= 40 && tester_y < 60)) {
                aud_reducer = 0.75f;
            }
            if ((tester_y > (-80) && tester_y <= (-60)) || (tester_y >= 60 && tester_y < 80)) {
                aud_reducer = 0.75f;
            }
            else if (tester_y >= 80 || tester_y <= (-80)) {
                aud_reducer = 0.25f;
            }
        }
        else if ((tester_x >= (-80) && tester_x < (-60)) || (tester_x >= 60 && tester_x < 80)) {
            if (tester_y > (-40) && tester_y < 40) {
                aud_reducer = 1.0f;
            }
            if ((tester_y > (-60) && tester_y <= (-40)) || (tester_y >= 40 && tester_y < 60)) {
                aud_reducer = 0.75f;
            }
            if ((tester_y > (-80) && tester_y <= (-60)) || (tester_y >= 60 && tester_y < 80)) {
                aud_reducer = 0.75f;
            }
            else if (tester_y >= 80 || tester_y <= (-80)) {
                aud_reducer = 0.25f;
            }
        }
        else if (tester_x >= 80 || tester_x <= (-80)) {
            aud_reducer = 0.25f;
        }
        // This is scaled time, so once a trigger sets Time.timeScale to 0 the clock stops and the
        // fire holds its current phase.
        timeSet_Spikes += Time.deltaTime;
        // Done marks which phase edge fired last, so each edge runs only once even though the
        // clock stays past its threshold on later frames.
        if (timeSet_Spikes >= Inter_Spikes_1 && Done == 0)
        {
            // Only the half that matches this object's tag acts, but Done advances for any tag, so
            // Fire1 and Fire2 objects follow the same schedule.
            if (this.gameObject.tag == "Fire1")
            {
                Fire_Src_1.PlayOneShot(Fire_Clip_1, StageData.Slider2 * 0.45f * aud_reducer);
                Fire_Src_3.Play();
                // The search covers the whole scene for active tagged objects, so each Fire1
                // object drives every FireElement_1 particle system. Each object found must carry
                // a ParticleSystem.
                flames = GameObject.FindGameObjectsWithTag("FireElement_1");
                foreach (GameObject flame in flames)
                    flame.GetComponent<ParticleSystem>().Play();
                this.gameObject.GetComponent<BoxCollider>().enabled = true;
            }
            Done = 1;
        }
        if (timeSet_Spikes >= Outer_Spikes_1 && Done == 1)
        {
            if(this.gameObject.tag == "Fire1")
            {
                Fire_Src_2.PlayOneShot(Fire_Clip_2, StageData.Slider2 * 0.45f * aud_reducer);
                Fire_Src_3.Stop();
                flames = GameObject.FindGameObjectsWithTag("FireElement_1");
                foreach (GameObject flame in flames)
                    flame.GetComponent<ParticleSystem>().Stop();
                this.gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            Done = 2;
        }
        if (timeSet_Spikes >= Inter_Spikes_2 && Done == 2)
        {
            if (this.gameObject.tag == "Fire2")
            {
                Fire_Src_1.PlayOneShot(Fire_Clip_1, StageData.Slider2 * 0.45f * aud_reducer);
                Fire_Src_3.Stop();
                flames = GameObject.FindGameObjectsWithTag("FireElement_2");
                foreach (GameObject flame in flames)
                    flame.GetComponent<ParticleSystem>().Stop();
                this.gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            Done = 3;
        }
        if (timeSet_Spikes >= Outer_Spikes_2 && Done == 3)
        {
            if (this.gameObject.tag == "Fire2")
            {
                Fire_Src_2.PlayOneShot(Fire_Clip_2, StageData.Slider2 * 0.45f * aud_reducer);
                Fire_Src_3.Play();
                flames = GameObject.FindGameObjectsWithTag("FireElement_2");
                foreach (GameObject flame in flames)
                    flame.GetComponent<ParticleSystem>().Play();
                this.gameObject.GetComponent<BoxCollider>().enabled = true;
            }
            // Setting the clock to zero instead of subtracting 12 drops the last frame's
            // overshoot, so each cycle starts slightly later than a strict 12 s.
            timeSet_Spikes = 0.0f;
            Done = 0;
        }
    }

    void LateUpdate() {
    }

    /// <summary>
    /// A collider tagged Player sets MakeCount.GameOver to -1 and Primary.GameComplete to 1, puts
    /// the player's animator in IsWalk state 5 and stops scaled time.
    /// </summary>
    void OnTriggerEnter(Collider Hero) {
        if (Hero.tag == "Player")
        {
            MK.GameOver = -1;
            Prime.GameComplete = 1;
            anim1.SetInteger("IsWalk", 5);
            Time.timeScale = 0;
            StartCoroutine(FireDefine());
        }
    }

    void OnTriggerStay(Collider Hero) {
    }

    void OnTriggerExit(Collider Hero) {
    }

    IEnumerator FireDefine() {
        // A real-time wait is needed because timeScale is already 0, and a scaled wait would never
        // end. Afterwards the failure image shows the Resources sprite Retry/Flame and RetryCmd
        // runs.
        yield return new WaitForSecondsRealtime(0.3f);
        GameObject Game_GO = GameObject.Find("UI_Handler");
        UI_Game Game = Game_GO.GetComponent<UI_Game>();
        Image fail = GameObject.Find("Failed_Reason").GetComponent<Image>();
        fail.overrideSprite = Resources.Load<Sprite>("Retry/Flame");
        Game.RetryCmd();
    }
}
