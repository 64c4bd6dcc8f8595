/*
 * Moves a spike up and down on a repeating twelve-second cycle, plays a sound at each move at a
 * volume set by the player's distance, and ends the run when the player enters its trigger. Update
 * first picks the distance factor, then advances a four-stage counter. OnTriggerEnter freezes time
 * and starts a coroutine that runs on real time, shows the failure image and calls the retry
 * command.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Spikes : MonoBehaviour
{
    public float timeSet_Spikes;
    /// <summary>
    /// Start sets these to 3, 6, 9 and 12 seconds, replacing any inspector values; they are the
    /// times within one cycle at which each stage fires.
    /// </summary>
    public float Inter_Spikes_1, Inter_Spikes_2, Inter_Spikes_3, Inter_Spikes_4;

    public GameObject G4;
    /// <summary>
    /// Stage counter: 0 waits for the first raise and 1 for the first lower; 2 and 3 do the same
    /// for the second group, then it returns to 0.
    /// </summary>
    int Done;
    MakeCount MK;
    GameObject G6;
    Primary Prime;
    Animator anim1;

    public AudioSource Spike_Src_1, Spike_Src_2;
    public AudioClip Spike_Clip_1, Spike_Clip_2;

    float aud_reducer;

    float tester_x, tester_y;
    private void Awake()
    {
    }

    void Start()
    {
        timeSet_Spikes = 0;
        Inter_Spikes_1 = 3;
        Inter_Spikes_2 = 6;
        Inter_Spikes_3 = 9;
        Inter_Spikes_4 = 12;
        G4 = GameObject.FindGameObjectWithTag("Blocks");
        MK = G4.GetComponent<MakeCount>();
        Done = 0;
        GameObject player = GameObject.Find("ThePlayer");
        Prime = player.GetComponent<Primary>();
        anim1 = player.GetComponent<Animator>();
        Spike_Clip_1 = Spike_Src_1.clip;
        Spike_Clip_2 = Spike_Src_2.clip;
    }

    void Update()
    {
        // The offsets use x and z, the ground plane, so tester_y holds the z difference.
        tester_x = GameObject.Find("ThePlayer").GetComponent<Transform>().position.x - gameObject.GetComponent<Transform>().position.x;
        tester_y = GameObject.Find("ThePlayer").GetComponent<Transform>().position.z - gameObject.GetComponent<Transform>().position.z;

        // The x band picks the branch and the y band inside it sets the factor. Example: an x
        // offset of 50 and a z offset of 70 fall in the second x branch and give 0.75; being
        // within 40 on both axes gives 1.0.
        if (tester_x > -40 && tester_x < 40)
        {
            if (tester_y > -40 && tester_y < 40)
            {
                aud_reducer = 1.0f;
            }
            if ((tester_y > -60 && tester_y <= -40) || (tester_y >= 40 && tester_y < 60))
            {
                aud_reducer = 0.75f;
            }
            if ((tester_y > -80 && tester_y <= -60) || (tester_y >= 60 && tester_y < 80))
            {
                aud_reducer = 0.75f;
            }
            else if (tester_y >= 80 || tester_y <= -80)
            {
                aud_reducer = 0.25f;
            }
        }
        else if ((tester_x > -60 && tester_x <= -40) || (tester_x >= 40 && tester_x < 60))
        {
            if (tester_y > -40 && tester_y < 40)
            {
                aud_reducer = 1.0f;
            }
            if ((tester_y > -60 && tester_y <= -40) || (tester_y >= 40 && tester_y < 60))
            {
                aud_reducer = 0.75f;
            }
            if ((tester_y > -80 && tester_y <= -60) || (tester_y >= 60 && tester_y < 80))
            {
                aud_reducer = 0.75f;
            }
            else if (tester_y >= 80 || tester_y <= -80)
            {
                aud_reducer = 0.25f;
            }
        }
        else if ((tester_x >= -80 && tester_x < -60) || (tester_x >= 60 && tester_x < 80))
        {
            if (tester_y > -40 && tester_y < 40)
            {
                aud_reducer = 1.0f;
            }
            if ((tester_y > -60 && tester_y <= -40) || (tester_y >= 40 && tester_y < 60))
            {
                aud_reducer = 0.75f;
            }
            if ((tester_y > -80 && tester_y <= -60) || (tester_y >= 60 && tester_y < 80))
            {
                aud_reducer = 0.75f;
            }
            else if (tester_y >= 80 || tester_y <= -80)
            {
                aud_reducer = 0.25f;
            }
        }
        else if (tester_x >= 80 || tester_x <= -80)
        {
            aud_reducer = 0.25f;
        }


        // The cycle runs on scaled time, so setting timeScale to 0 on death also stops the spikes.
        timeSet_Spikes = timeSet_Spikes + Time.deltaTime;
        // Every spike runs all four stages but moves only on the stages that match its tag. Spike1
        // objects rise at 3 s and drop at 6 s, and Spike2 objects at 9 s and 12 s, so both groups
        // stay in step.
        if (timeSet_Spikes >= Inter_Spikes_1 && Done == 0)
        {
            if (gameObject.tag == "Spike1")
            {
                // Volume is the game slider times the factor times 0.1; with a slider of 0.7 and a
                // factor of 0.75 that gives 0.0525.
                Spike_Src_1.PlayOneShot(Spike_Clip_1, StageData.Slider2 * aud_reducer * 0.1f);
                gameObject.transform.position = new Vector3(transform.position.x, transform.position.y + 14.5f, transform.position.z);
            }
            Done = 1;
        }

        if (timeSet_Spikes >= Inter_Spikes_2 && Done == 1)
        {
            if (gameObject.tag == "Spike1")
            {
                Spike_Src_2.PlayOneShot(Spike_Clip_2, StageData.Slider2 * aud_reducer * 0.1f);
                gameObject.transform.position = new Vector3(transform.position.x, transform.position.y - 14.5f, transform.position.z);
            }
            Done = 2;
        }

        if (timeSet_Spikes >= Inter_Spikes_3 && Done == 2)
        {
            if (gameObject.tag == "Spike2")
            {
                Spike_Src_1.PlayOneShot(Spike_Clip_1, StageData.Slider2 * aud_reducer * 0.1f);
                gameObject.transform.position = new Vector3(transform.position.x, transform.position.y + 14.5f, transform.position.z);
            }
            Done = 3;
        }

        if (timeSet_Spikes >= Inter_Spikes_4 && Done == 3)
        {
            if (gameObject.tag == "Spike2")
            {
                Spike_Src_2.PlayOneShot(Spike_Clip_2, StageData.Slider2 * aud_reducer * 0.1f);
                gameObject.transform.position = new Vector3(transform.position.x, transform.position.y - 14.5f, transform.position.z);
            }
            // The timer goes back to 0 instead of having 12 subtracted, so any overshoot past 12
            // seconds is dropped.
            Done = 0;
            timeSet_Spikes = 0;

        }

    }
    private void OnTriggerEnter(Collider Hero)
    {
        // Only a collider tagged Player triggers death; the game-over flag, death animation value
        // 5 and completion flag are set before time stops.
        if (Hero.tag == "Player")
        {
            MK.GameOver = -1;

            anim1.SetInteger("IsWalk", 5);
            Prime.GameComplete = 1;
            Time.timeScale = 0.0f;
            StartCoroutine(SpikeDefine());
        }

    }
    void OnTriggerStay(Collider Hero)
    {


    }
    void OnTriggerExit(Collider Hero)
    {



    }

    IEnumerator SpikeDefine()
    {

        // The wait uses real time because timeScale is 0 here; a scaled wait would not finish.
        yield return new WaitForSecondsRealtime(0.4f);


        GameObject Game_GO = GameObject.Find("UI_Handler");
        UI_Game Game = Game_GO.GetComponent<UI_Game>();

        // The failure image is switched to the spikes sprite before RetryCmd runs.
        GameObject.Find("Failed_Reason").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Retry/Spikes");

        Game.RetryCmd();

    }
}
