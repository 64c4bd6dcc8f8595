/*
 * A trigger zone that runs a countdown while the player stands in it. Update advances scaled time,
 * and entering as the player resets that time and starts looping audio. On each physics step
 * inside, OnTriggerStay shows the Timer canvas, writes the remaining seconds and blinks every
 * Skins renderer. Once the time reaches Inter_Volcano, it flags game over, sets IsWalk to 5,
 * freezes time and starts VolcanoDefine. Leaving undoes the display changes and stops the audio.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Volcano : MonoBehaviour
{
    /// <summary>
    /// Seconds since the player last entered the zone; it is reset on entry and grows every frame
    /// in Update.
    /// </summary>
    public float timeSet_Volcano;
	public float Inter_Volcano;

	public GameObject G12;
	MakeCount MK;
	Animator anim1;
	Primary Prime;
	GameObject player;

    public AudioSource Volcano_Src_1;

    void Start()
    {
		// Both fields are public, so any values set in the Inspector are replaced here with 0 and
		// 4.
		timeSet_Volcano = 0;
		Inter_Volcano = 4;

		G12 = GameObject.FindGameObjectWithTag ("Blocks");
		MK  = G12.GetComponent<MakeCount> ();

		player   = GameObject.Find ("ThePlayer");
		Prime    = player.GetComponent<Primary>();
		anim1    = player.gameObject.GetComponent<Animator>();

        // Looping keeps the sound going for the whole stay until OnTriggerExit stops it.
        Volcano_Src_1.loop = true;
    }

	void Update()
	{
		// Time.deltaTime is scaled, so once the failure path sets timeScale to 0 this counter
		// stops growing.
		timeSet_Volcano += Time.deltaTime;
	}

    void OnTriggerEnter(Collider Hero)
    {
        if (Hero.tag == "Player")
        {
            timeSet_Volcano = 0;
            Volcano_Src_1.volume = StageData.Slider2;
            Volcano_Src_1.Play();
        }
    }

	void OnTriggerStay(Collider Hero)
	{
		
		player   = GameObject.Find ("ThePlayer");
		Prime    = player.GetComponent<Primary>();

		GameObject[] skins;
		skins = GameObject.FindGameObjectsWithTag("Skins");
		// i is local and restarts at 0 on every call, so the chained ifs below all run in one pass
		// and each passed 0.25 s mark flips the renderers. An odd count of passed marks leaves
		// them shown and an even count leaves them hidden. For example, at 1.1 s four marks pass
		// and they end hidden, while at 1.3 s five pass and they end shown. Below 0.25 s nothing
		// is changed.
		int i = 0;
		int j;

		Canvas timerCanvas = GameObject.Find ("Timer").GetComponent<Canvas> ();	
		Text timerText     = GameObject.Find ("Timer_Value").GetComponent<Text>();


			if (Hero.tag == "Player")
            {
				timerCanvas.enabled = true;	
				// At 1.3 s this gives 4 - 1.3 = 2.7, which shows 3. Mathf.RoundToInt rounds halves
				// to even, so 2.5 shows 2. A negative result leaves the text unchanged.
				int Second_Rem = Mathf.RoundToInt(Inter_Volcano - timeSet_Volcano);
				if (Second_Rem >= 0)
					timerText.text = "" + Second_Rem + "";
				
				if(timeSet_Volcano < Inter_Volcano)
				{
					if (timeSet_Volcano >= 0.25f && i == 0)
					{
						i = 1;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled = true;
						}
					}
					if (timeSet_Volcano >= 0.50f && i == 1)
					{
						i = 2;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled= false;
						}
					}
					if (timeSet_Volcano >= 0.75f && i == 2)
					{
						i = 3;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled =true;
						}
					}
					if (timeSet_Volcano >= 1.00f && i == 3)
					{
						i = 4;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled= false;
						}
					}
					if (timeSet_Volcano >= 1.25f && i == 4)
					{
						i = 5;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled =true;
						}
					}
					if (timeSet_Volcano >= 1.50f && i == 5)
					{
						i = 6;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled= false;
						}
					}
					if (timeSet_Volcano >= 1.75f && i == 6)
					{
						i = 7;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled =true;
						}
					}
					if (timeSet_Volcano >= 2.00f && i == 7)
					{
						i = 8;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled= false;
						}
					}
					if (timeSet_Volcano >= 2.25f && i == 8)
					{
						i = 9;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled =true;
						}
					}
					if (timeSet_Volcano >= 2.50f && i == 9)
					{
						i = 10;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled= false;
						}
					}
					if (timeSet_Volcano >= 2.75f && i == 10)
					{
						i = 11;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled =true;
						}
					}
					if (timeSet_Volcano >= 3.00f && i == 11)
					{
						i = 12;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled= false;
						}
					}
					if (timeSet_Volcano >= 3.25f && i == 12)
					{
						i = 13;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled =true;
						}
					}
					if (timeSet_Volcano >= 3.50f && i == 13)
					{
						i = 14;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled= false;
						}
					}
					if (timeSet_Volcano >= 3.75f && i == 14)
					{
						i = 15;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled =true;
						}
					}
					if (timeSet_Volcano >= 4.00f && i == 15)
					{
						i = 16;
						for (j = 0; j < skins.Length; j++)
						{
							skins [j].gameObject.GetComponent<SkinnedMeshRenderer> ().enabled= false;
						}
					}
				}
				// Reached after Inter_Volcano seconds in the zone: it marks game over on MakeCount
				// and Primary, sets animator state 5 and pauses the game.
				if(timeSet_Volcano >= Inter_Volcano)
				{
					MK.GameOver  = -1;

					anim1.SetInteger("IsWalk", 5);

					Prime.GameComplete = 1;
					Time.timeScale = 0;

					StartCoroutine(VolcanoDefine());
				}
			}			
		}

    /// <summary>
    /// When the player leaves, hides the countdown and shows every Skins renderer again.
    /// </summary>
    void OnTriggerExit(Collider Hero)
    {
		// Only the player's exit resets the zone; other colliders leaving do nothing.
		if (Hero.tag != "Player") return;
		GameObject[] skins;
		skins      = GameObject.FindGameObjectsWithTag ("Skins");

		Canvas timerCanvas = GameObject.Find("Timer").GetComponent<Canvas>();
		timerCanvas.enabled = false;

		// The blinking can leave the renderers hidden at any moment, so all of them are re-enabled
		// here.
		for (int i = 0; i < skins.Length; i++)
			skins[i].gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;

        Volcano_Src_1.Stop();
    }

     /// <summary>
     /// Waits 0.3 s, sets the Failed_Reason image to the Retry/Volcano sprite from Resources, then
     /// calls UI_Game.RetryCmd.
     /// </summary>
     IEnumerator VolcanoDefine()
	{
		// The wait uses real time because a scaled wait would never finish while timeScale is 0.
		yield return new WaitForSecondsRealtime (0.3f);

		GameObject InGame     = GameObject.Find ("UI_Handler");
		UI_Game Game          = InGame.GetComponent <UI_Game> ();

		GameObject TypeRet    = GameObject.Find ("Failed_Reason");
		Image ImageRet        = TypeRet.GetComponent<Image> ();
		ImageRet.overrideSprite = Resources.Load <Sprite> ("Retry/Volcano");

		Game.RetryCmd ();
	}
}
