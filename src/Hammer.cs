/*
 * Swings a hammer on a fixed 3-second rhythm and ends the round when the player touches its
 * trigger. Update sets a distance-based volume factor. On each strike it turns the object a
 * quarter turn about world Y, starts the IsHamming animation and schedules the hit sound. One
 * second later it clears the animation flag. A player touching the trigger sets the game-over
 * flags, freezes time and shows the retry screen with a hammer image.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hammer : MonoBehaviour {

    public float timeSet_Hammer;
    public float Inter_Hammer;
    public float Outer_Hammer;
    public GameObject G3;
    MakeCount MK;
    int Is;
    Animator HamAnim;
    int Done;
    Animator anim1;
    Primary Prime;
    GameObject GA;
    GameObject GB;


    public AudioSource Hammer_Src_1;
    public AudioClip Hammer_Clip_1;
    float aud_reducer;
    
    float tester_x;
    float tester_y;

    void Awake () {
	    Hammer_Src_1 = GetComponent<AudioSource>();
        Hammer_Clip_1 = Hammer_Src_1.clip;
        // The source starts at volume 0, so it plays silently until the first strike sets a real
        // volume.
        Hammer_Src_1.volume = 0;
        Hammer_Src_1.Play();
    }

	void Start () {
        timeSet_Hammer = 0.0f;
        Inter_Hammer = 3.0f ;
        Outer_Hammer = 1.0f;
        G3 = GameObject.FindGameObjectWithTag("Blocks");
        MK = G3.GetComponent<MakeCount>();
        Is = 0;
        HamAnim = GetComponent<Animator>();
        Done = 0;
        GameObject player = GameObject.Find("ThePlayer");
        anim1 = player.GetComponent<Animator>();
        Prime = player.GetComponent<Primary>();
    }

	void Update () {
        // These are the same distance bands as the fire hazard, with quieter values: 0.5 near,
        // 0.25 for a z offset of 40 to 60, 0.15 for 60 to 80, and 0.05 once either offset reaches
        // 80. At an x offset of exactly -60 the previous value is kept.
        tester_x = GameObject.Find("ThePlayer").GetComponent<Transform>().position.x - this.gameObject.GetComponent<Transform>().position.x;
        tester_y = GameObject.Find("ThePlayer").GetComponent<Transform>().position.z - this.gameObject.GetComponent<Transform>().position.z;
        if (tester_x > (-40) && tester_x < 40) {
            if (tester_y > (-40) && tester_y < 40) {
                aud_reducer = 0.5f;
            }
            if ((tester_y > (-60) && tester_y <= (-40)) || (tester_y >= 40 && tester_y < 60)) {
                aud_reducer = 0.25f;
            }
            if ((tester_y > (-80) && tester_y <= (-60)) || (tester_y >= 60 && tester_y < 80)) {
                aud_reducer = 0.15f;
            }
            else if (tester_y >= 80 || tester_y <= (-80)) {
                aud_reducer = 0.05f;
            }
        }
        else if ((tester_x > (-60) && tester_x <= (-40)) || (tester_x >= 40 && tester_x < 60)) {
            if (tester_y > (-40) && tester_y < 40) {
                aud_reducer = 0.5f;
            }
            if ((tester_y > (-60) && tester_y <= (-40)) || (tester_y >= 40 && tester_y < 60)) {
                aud_reducer = 0.25f;
            }
            if ((tester_y > (-80) && tester_y <= (-60)) || (tester_y >= 60 && tester_y < 80)) {
                aud_reducer = 0.15f;
            }
            else if (tester_y >= 80 || tester_y <= (-80)) {
                aud_reducer = 0.05f;
            }
        }
        else if ((tester_x >= (-80) && tester_x < (-60)) || (tester_x >= 60 && tester_x < 80)) {
            if (tester_y > (-40) && tester_y < 40) {
                aud_reducer = 0.5f;
            }
            if ((tester_y > (-60) && tester_y <= (-40)) || (tester_y >= 40 && tester_y < 60)) {
                aud_reducer = 0.25f;
            }
            if ((tester_y > (-80) && tester_y <= (-60)) || (tester_y >= 60 && tester_y < 80)) {
                aud_reducer = 0.15f;
            }
            else if (tester_y >= 80 || tester_y <= (-80)) {
                aud_reducer = 0.05f;
            }
        }
        else if (tester_x >= 80 || tester_x <= (-80)) {
            aud_reducer = 0.05f;
        }
        // timeSet_Hammer is reset to zero at each strike, so strikes come every Inter_Hammer (3
        // s). The animation flag clears Outer_Hammer (1 s) after each strike, and Done keeps each
        // edge to a single frame.
        timeSet_Hammer += Time.deltaTime;
        if (timeSet_Hammer >= Inter_Hammer && Done == 0)
        {
            // A hammer whose parent is tagged HammerGRP turns +90° about world Y; any other turns
            // -90°. After four strikes it is back at its starting heading. The object must have a
            // parent.
            if (transform.parent.tag == "HammerGRP")
                transform.Rotate(0, 90, 0, Space.World);
            else
                transform.Rotate(0, -90, 0, Space.World);
            Is = 1;
            HamAnim.SetInteger("IsHamming", Is);
            Done = 1;
            timeSet_Hammer = 0.0f;
            // Example: with the slider at 1 and the player 50 units away along z, the volume is 1
            // × 0.25 × 0.3 = 0.075. Play(30000) delays the start by 30000 samples counted at 44.1
            // kHz, which is about 0.68 s.
            Hammer_Src_1.volume = StageData.Slider2 * aud_reducer * 0.3f;
            Hammer_Src_1.Play(30000);
        }

        if (timeSet_Hammer >= Outer_Hammer && Done == 1)
        {
            Is = 0;
            HamAnim.SetInteger("IsHamming", Is);
            
            Done = 0;
        }
    }

    /// <summary>
    /// Sets the same outcome flags and animator state as the fire hazard. The retry screen follows
    /// after 0.1 real seconds.
    /// </summary>
    void OnTriggerEnter (Collider Hero) {
        if (Hero.tag == "Player")
        {
            MK.GameOver = -1;
            anim1.SetInteger("IsWalk", 5);
            Prime.GameComplete = 1;
            Time.timeScale = 0;
            StartCoroutine(HammerDefine());
        }
    }

    void OnTriggerStay (Collider Hero) {
    }

    void OnTriggerExit (Collider Hero) {
    }

    IEnumerator HammerDefine() {
        // The wait is in real time because timeScale is already 0.
        yield return new WaitForSecondsRealtime(0.1f);
        GameObject Game_GO = GameObject.Find("UI_Handler");
        UI_Game Game = Game_GO.GetComponent<UI_Game>();
        Image fail = GameObject.Find("Failed_Reason").GetComponent<Image>();
        fail.overrideSprite = Resources.Load<Sprite>("Retry/Hammer");
        Game.RetryCmd();
    }
}
