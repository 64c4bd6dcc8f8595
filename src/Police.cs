/*
 * Plays a siren whose volume falls off with the player's distance, turns the object a quarter turn
 * about world vertical on a timer, and ends the level when the player enters its trigger. Start
 * caches the block counter and the player's Animator and Primary components, which only
 * OnTriggerEnter writes to before showing the retry screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class Police : MonoBehaviour
{
    /// <summary>
    /// Seconds since the last quarter turn.
    /// </summary>
    public float timeSet;
    public float Inter;
    public GameObject G2;
    MakeCount MK;
    Primary Prime;
    public AudioSource Police_Src_1;

    private Animator anim1;
    /// <summary>
    /// Distance factor, kept between frames, so an offset that falls in no band below, such as
    /// exactly -60 on an axis, keeps the previous frame's factor.
    /// </summary>
    private float aud_reducer;
    private float aud_reducer_new;
    private float tester_x;
    private float tester_y;

    public Police()
    {
       
    }
    void Awake()
    {
        Police_Src_1 = this.GetComponent<AudioSource>();
    }
    // Use this for initialization
    void Start()
    {
        timeSet = 0;
        Inter = 3f;
        G2 = GameObject.FindGameObjectWithTag("Blocks");
        MK = G2.GetComponent<MakeCount>();
        GameObject player = GameObject.Find("ThePlayer");
        anim1 = player.GetComponent<Animator>();
        Prime = player.GetComponent<Primary>();
        aud_reducer = 1f;
        aud_reducer_new = 1f;
        // Until the first Update the siren uses only the 0.35 master scale, with no distance
        // factor.
        Police_Src_1.volume = StageData.Slider2*0.35f;
        Police_Src_1.Play();
    }


    // Update is called once per frame
    void Update()
    {
        // gets the distance between the player and the police siren
        this.tester_x = GameObject.Find("ThePlayer").GetComponent<Transform>().position.x - this.gameObject.GetComponent<Transform>().position.x;
        this.tester_y = GameObject.Find("ThePlayer").GetComponent<Transform>().position.z - this.gameObject.GetComponent<Transform>().position.z;
        // Each axis offset is sorted into bands bounded at 40, 60 and 80 units either side; the z
        // band picks the factor: 0.35 under 40, 0.25 up to 60, 0.15 up to 80, 0.05 beyond. For x
        // 50 and z -70, the second x branch runs and z lands in the 60 to 80 band, giving 0.15.
        if (tester_x > -40f && tester_x < 40f)
        {
            if (tester_y > -40f && tester_y < 40f)
            {
                aud_reducer = 0.35f;
                
            }
            if ((tester_y > -60f && tester_y <= -40f) || (tester_y >= 40f && tester_y < 60f))
            {
                aud_reducer = 0.25f;
            }
            if ((tester_y > -80f && tester_y <= -60f) || (tester_y >= 60f && tester_y < 80f))
            {
                aud_reducer = 0.15f;
            }
            else if (tester_y >= 80f || tester_y <= -80f)
            {
                aud_reducer = 0.05f;
            }
        }
        else
            if ((tester_x > -60f && tester_x <= -40f) || (tester_x >= 40f && tester_x < 60f))
        {
            if (tester_y > -40f && tester_y < 40f)
            {
                aud_reducer = 0.35f;

            }
            if ((tester_y > -60f && tester_y <= -40f) || (tester_y >= 40f && tester_y < 60f))
            {
                aud_reducer = 0.25f;
            }
            if ((tester_y > -80f && tester_y <= -60f) || (tester_y >= 60f && tester_y < 80f))
            {
                aud_reducer = 0.15f;
            }
            else if (tester_y >= 80f || tester_y <= -80f)
            {
                aud_reducer = 0.05f;
            }
        }
        else
            if ((tester_x >= -80f && tester_x < -60f) || (tester_x >= 60f && tester_x < 80f))
        {
            if (tester_y > -40f && tester_y < 40f)
            {
                aud_reducer = 0.35f;

            }
            if ((tester_y > -60f && tester_y <= -40f) || (tester_y >= 40f && tester_y < 60f))
            {
                aud_reducer = 0.25f;
            }
            if ((tester_y > -80f && tester_y <= -60f) || (tester_y >= 60f && tester_y < 80f))
            {
                aud_reducer = 0.15f;
            }
            else if (tester_y >= 80f || tester_y <= -80f)
            {
                aud_reducer = 0.05f;
            }
        }
        else
            if (tester_x >= 80f || tester_x <= -80f)
        {
            aud_reducer = 0.05f;
        }
        aud_reducer_new = aud_reducer;
        // With slider 1 and factor 0.15, the volume is 1 × 0.15 × 0.35 = 0.0525.
        Police_Src_1.volume = StageData.Slider2 * aud_reducer_new * 0.35f;

        this.timeSet = this.timeSet + Time.deltaTime;
        // With Inter at 3 this turns the object every three seconds; timeSet resets to zero, so
        // time past the threshold is dropped.
        if (timeSet >= Inter)
        {
            transform.Rotate(0f, 90f, 0f, Space.World);
            this.timeSet = 0;
        }
    }
	
    void OnTriggerEnter(Collider Hero)
    {
        // Only a collider tagged Player ends the game; the failure image comes from Resources path
        // Retry/Cops before the retry command runs.
        if(Hero.tag == "Player")
        {
            MK.GameOver = -1;
            anim1.SetInteger("IsWalk", 5);
            Prime.GameComplete = 1;

            GameObject UIHandler = GameObject.Find("UI_Handler");
            UI_Game Game = UIHandler.GetComponent<UI_Game>();
            GameObject FailedReason = GameObject.Find("Failed_Reason");
            FailedReason.GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Retry/Cops");
            Game.RetryCmd();
        }
        
    }
    void OnTriggerStay(Collider Hero)
    {
        
    }
    void OnTriggerExit(Collider Hero)
    {
        
    }
}
