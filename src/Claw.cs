/*
 * Runs a timed hazard that repeats in cycles. Each frame it advances a timer and, at fixed
 * thresholds, starts the attack animation with a delayed sound, enables the BoxCollider trigger,
 * disables it again and resets the cycle. The object's tag, "Claw1" or "Claw2", picks which
 * schedule runs. The sound is scaled by a stepped factor taken from the object's distance to
 * ThePlayer. A Player entering the trigger sets game-over flags and freezes time; after a
 * real-time delay it shows the failure image and calls UI_Game.RetryCmd.
 */
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;
using UnityEngine;

public class Claw : MonoBehaviour
{
    public AudioSource V_5x5;
    public AudioClip S1_clip_1; 
	/// <summary>
	/// Seconds elapsed in the current cycle; only the timer matching the object's tag advances.
	/// </summary>
	public float timeSet_Claw_1, timeSet_Claw_2;
    /// <summary>
    /// Start assigns all of these thresholds (in seconds), so inspector values are replaced.
    /// </summary>
    public float Inter_Claw_1,Outer_Claw_1,Inter_Claw_2, Mid_Claw_2, Outer_Claw_2, Mid_Claw_1;
    public GameObject G5;
    /// <summary>
    /// Cycle phase: 0 waiting to attack, 1 attacking, 2 attack over and waiting for the reset.
    /// </summary>
    int Done;
    MakeCount MK;
    Animator ClawAnim;
    /// <summary>
    /// Value written to the animator's "Timer" integer: 1 while attacking, 0 otherwise.
    /// </summary>
    int Clawing;
    Animator anim1;
    Primary Prime;
    GameObject G6;

    float tester_x;
    float tester_y;
    /// <summary>
    /// Set each frame from the player's offset and read only by playSoundAfterSeconds.
    /// </summary>
    float aud_reducer;

    void Awake () 
    {
        // Takes the clip from this object's own AudioSource; LateUpdate replaces the volume set
        // here on every frame.
        V_5x5 = gameObject.GetComponent<AudioSource>();
        S1_clip_1 = V_5x5.clip;
        V_5x5.volume = StageData.Slider2 * 1.1f;
    }

    void Start () 
    {
		timeSet_Claw_1 = 0; timeSet_Claw_2 = 0;
        // Claw1 attacks at 4 s, stops at 5 s and resets at 8 s; Claw2 attacks at once, stops at 1
        // s and resets at 8 s.
        Inter_Claw_1 = 4; Mid_Claw_1 = 5; Outer_Claw_1 = 8;
        Inter_Claw_2 = 0; Mid_Claw_2 = 1; Outer_Claw_2 = 8;
        G5 = GameObject.FindGameObjectWithTag("Blocks");
        MK = G5.GetComponent<MakeCount>();
        Done = 0;
        ClawAnim = GetComponent<Animator>();
        Clawing=0;
        // The collider starts disabled, so the claw cannot hit before its first attack.
        GetComponent<BoxCollider>().enabled =false;

        GameObject player = GameObject.Find("ThePlayer");
        anim1 = player.GetComponent<Animator>();
        Prime = player.GetComponent<Primary>();
	}
	
	void Update () 
    {
	    // The offsets use world x and z, so a difference in height is ignored.
	    tester_x = GameObject.Find("ThePlayer").GetComponent<Transform>().position.x - gameObject.GetComponent<Transform>().position.x;
        tester_y = GameObject.Find("ThePlayer").GetComponent<Transform>().position.z - gameObject.GetComponent<Transform>().position.z;

        // The x band only picks which block runs, and inside each block y alone sets the factor: 1
        // within 40 units, 0.75 up to 60, 0.5 up to 80, 0.25 beyond. For example, offsets (50, 70)
        // give 0.5.
        if(tester_x>-40 && tester_x<40)
        {
            if(tester_y>-40 && tester_y<40)
            {
                aud_reducer = 1f;
            }
            if(tester_y<=-40 && tester_y>-60 || tester_y>=40 && tester_y<60 )
            {
                aud_reducer = 0.75f;
            }
            if(tester_y<=-60 && tester_y>-80 || tester_y>=60 && tester_y<80 )
            {
                aud_reducer = 0.5f;
            }
            else if(tester_y>=80 || tester_y<=-80)
            {
                aud_reducer = 0.25f;
            }
        }
        else if(tester_x<=-40 && tester_x>-60 || tester_x>=40 && tester_x<60 )
        {
            if(tester_y>-40 && tester_y<40)
            {
                aud_reducer = 1f;
            }
            if(tester_y<=-40 && tester_y>-60 || tester_y>=40 && tester_y<60 )
            {
                aud_reducer = 0.75f;
            }
            if(tester_y<=-60 && tester_y>-80 || tester_y>=60 && tester_y<80 )
            {
                aud_reducer = 0.5f;
            }
            else if(tester_y>=80 || tester_y<=-80)
            {
                aud_reducer = 0.25f;
            }
        } 
        else if(tester_x>=-80 && tester_x<-60 || tester_x>=60 && tester_x<80 )
        {
            if(tester_y>-40 && tester_y<40)
            {
                aud_reducer = 1f;
            }
            if(tester_y<=-40 && tester_y>-60 || tester_y>=40 && tester_y<60 )
            {
                aud_reducer = 0.75f;
            }
            if(tester_y<=-60 && tester_y>-80 || tester_y>=60 && tester_y<80 )
            {
                // This x band uses 0.55 for the 60 to 80 y range, so offsets (70, 65) give 0.55.
                aud_reducer = 0.55f;
            }
            else if(tester_y>=80 || tester_y<=-80)
            {
                aud_reducer = 0.25f;
            }
        } 
        else if(tester_x>=80 || tester_x<=-80)
        {
            if(tester_y>-40 && tester_y<40)
            {
                aud_reducer = 1f;
            }
            if(tester_y<=-40 && tester_y>-60 || tester_y>=40 && tester_y<60 )
            {
                aud_reducer = 0.75f;
            }
            if(tester_y<=-60 && tester_y>-80 || tester_y>=60 && tester_y<80 )
            {
                aud_reducer = 0.5f;
            }
            else if(tester_y>=80 || tester_y<=-80)
            {
                aud_reducer = 0.25f;
            }
        }

        // Claw1 trace: at t ≥ 4 the attack starts and the sound plays 0.3 s later; the collider is
        // on from t ≥ 4.2 and off at t ≥ 5; at t ≥ 8 the timer returns to 0.
        if(gameObject.tag=="Claw1")
        {
            timeSet_Claw_1 += Time.deltaTime;
            if(timeSet_Claw_1>=Inter_Claw_1 && Done==0)
            {
                Clawing=1;
                StartCoroutine(playSoundAfterSeconds());
            ClawAnim.SetInteger("Timer",Clawing);
            Done = 1;
            }       
             // Gives the animation 0.2 s before the claw can hit; Done stays 1 until Mid_Claw_1,
             // so this re-enables the collider on every frame of that window.
             if(timeSet_Claw_1>=Inter_Claw_1+0.2f && Done==1)
            {
                GetComponent<BoxCollider>().enabled = true;
            }
            if(timeSet_Claw_1>=Mid_Claw_1 && Done==1)
            {
                Done=2;
                Clawing=0;
                ClawAnim.SetInteger("Timer",Clawing);
                GetComponent<BoxCollider>().enabled =false;
            }
            if(timeSet_Claw_1>=Outer_Claw_1 && Done==2)
            {
                timeSet_Claw_1 = 0; Clawing=0;
                ClawAnim.SetInteger("Timer",Clawing);
                Done = 0;
                GetComponent<BoxCollider>().enabled =false;
            }
        }
        
            if(gameObject.tag=="Claw2")
        {
            // Claw2 enables its collider in the same frame its attack starts, without the 0.2 s
            // delay.
            timeSet_Claw_2 += Time.deltaTime;
            if(timeSet_Claw_2>=Inter_Claw_2 && Done==0)
            {
                Clawing=1;
                StartCoroutine(playSoundAfterSeconds());
            ClawAnim.SetInteger("Timer",Clawing);
            Done = 1;
            GetComponent<BoxCollider>().enabled = true;
            }
            
            if(timeSet_Claw_2>=Mid_Claw_2 && Done==1)
            {
                Clawing=0;
                Done=2;
                ClawAnim.SetInteger("Timer",Clawing);
                GetComponent<BoxCollider>().enabled =false;
            }
            if(timeSet_Claw_2>=Outer_Claw_2 && Done==2)
            {
                timeSet_Claw_2 = 0; Clawing=0;
                Done = 0;
                ClawAnim.SetInteger("Timer",Clawing);
                GetComponent<BoxCollider>().enabled =false;
            }
        }
	}

    void LateUpdate()
    {
        // Runs every frame and replaces Awake's volume with a quarter of Slider2.
        V_5x5.volume = StageData.Slider2 * 0.25f;
    }

    /// <summary>
    /// Waits 0.3 s of scaled time, so while time is frozen the sound is held back. Its scale is
    /// Slider2 × aud_reducer × 0.35, e.g. 1 × 0.5 × 0.35 = 0.175.
    /// </summary>
    IEnumerator playSoundAfterSeconds()
    {
        yield return new WaitForSeconds(0.3f);
        V_5x5.PlayOneShot(S1_clip_1, StageData.Slider2 * aud_reducer * 0.35f);
    }

/// <summary>
/// Uses real time because OnTriggerEnter sets Time.timeScale to 0, and a scaled WaitForSeconds
/// would not finish under that.
/// </summary>
IEnumerator ClawDefine()
{
    yield return new WaitForSecondsRealtime (0.3f);
    GameObject Game_GO = GameObject.Find("UI_Handler");
        UI_Game Game = Game_GO.GetComponent<UI_Game>();
         GameObject.Find("Failed_Reason").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Retry/Claw"); 
            Game.RetryCmd();
}

    /// <summary>
    /// Sets the same flags as OnTriggerStay but also freezes time and starts ClawDefine, once per
    /// entry.
    /// </summary>
    void OnTriggerEnter(Collider Hero)
    {
        if(Hero.tag == "Player")
        {
            MK.GameOver = -1 ;
            anim1.SetInteger("IsWalk",5);
            Prime.GameComplete=1;
            Time.timeScale = 0.0000f;
            StartCoroutine (ClawDefine()) ;
        }
    }

    /// <summary>
    /// Keeps setting the game-over flags while the player stays inside, without starting ClawDefine
    /// again.
    /// </summary>
    void OnTriggerStay (Collider Hero)
    {
        if(Hero.tag == "Player")
        {
           MK.GameOver = -1 ;
           anim1.SetInteger("IsWalk",5);
           Prime.GameComplete=1;
        }
    }

    void OnTriggerExit(Collider Hero)
    {
    }
}
