/*
 * Runs a repeating 12-second hazard cycle: objects tagged Light_1 are shown with their box
 * collider on from 3 to 6 seconds, and those tagged Light_2 from 9 to 12. Each frame the player's
 * offset picks a distance factor for the sound played when a light switches on. A collider tagged
 * Player touching the light sets MakeCount.GameOver to -1 and puts the player's Animator and
 * Primary into their end state. After a short delay it shows the failure image and calls
 * UI_Game.RetryCmd.
 */
using UnityEngine;
using System.Collections;

public class Lighting : MonoBehaviour {

	private float timeSet_Light;
	private float Inter_Light_1;
	private float Inter_Light_2;
	private float Inter_Light_3;
	private float Inter_Light_4;
	/// <summary>
	/// Cycle phase: 0 waits for 3 s, 1 for 6 s, 2 for 9 s and 3 for 12 s, after which phase and
	/// timer return to 0.
	/// </summary>
	private int Done;
	private Primary Prime;
	private Animator anim1;
	private GameObject GG;
    private GameObject G8;
    private GameObject player;
	private GameObject G11;
	private MakeCount MK;

	//Audio
	public AudioSource Light_Src_1; 
	public AudioClip Light_Clip_1;
	/// <summary>
	/// Distance factor of 1, 0.75 or 0.25, kept from the previous frame when an offset falls in no
	/// band.
	/// </summary>
	private float aud_reducer;
	private float tester_x;
	private float tester_y;

	void Awake()
	{
		Light_Src_1 = GetComponent<AudioSource>();
		Light_Clip_1 = Light_Src_1.clip;
		// PlayOneShot below scales this base volume again by Slider2 * 0.4 * aud_reducer.
		Light_Src_1.volume = StageData.Slider2 * 0.25f;
	}

	// Use this for initialization
	void Start () {
		timeSet_Light = 0;
		Done = 0;
		Inter_Light_1 = 3.0f;
		Inter_Light_2 = 6.0f;
		Inter_Light_3 = 9.0f;
		Inter_Light_4 = 12.0f;
		gameObject.GetComponent<Renderer>().enabled = false;
		GG = GameObject.FindGameObjectWithTag ("Blocks");
		MK = GG.GetComponent <MakeCount>();
		/////---Player Animation---
		player = GameObject.Find("ThePlayer");
		Prime = player.GetComponent<Primary>();
		anim1 = player.GetComponent<Animator> ();
		G11 = GameObject.FindGameObjectWithTag ("Blocks");
		MK = G11.GetComponent <MakeCount>();
	}
	
	// Update is called once per frame
	void Update () {
		//-------Audio Handling------
		tester_x = GameObject.Find("ThePlayer").GetComponent<Transform>().position.x - gameObject.GetComponent<Transform>().position.x;
		tester_y = GameObject.Find("ThePlayer").GetComponent<Transform>().position.z - gameObject.GetComponent<Transform>().position.z;
		// Within 80 on x the factor depends only on the z offset: under 40 gives 1, 40 to 80 gives
		// 0.75, and 80 or more gives 0.25. An x offset of 80 or more gives 0.25. Example: x 50 and
		// z -70 take the second x branch and the -80 to -60 z band, so 0.75.
		if (tester_x > -40f && tester_x < 40f) {
			if (tester_y > -40f && tester_y < 40f) { aud_reducer = 1f;}
			if (tester_y > -60f && tester_y <= -40f || tester_y >= 40f && tester_y < 60f) { aud_reducer = 0.75f;}
			if (tester_y > -80f && tester_y <= -60f || tester_y >= 60f && tester_y < 80f) { aud_reducer = 0.75f;}
			else if (tester_y >= 80f || tester_y <= -80f) { aud_reducer = 0.25f;}} 
		else if (tester_x > -60f && tester_x <= -40f || tester_x >= 40f && tester_x < 60f) {
			if (tester_y > -40f && tester_y < 40f) { aud_reducer = 1f;}
			if (tester_y > -60f && tester_y <= -40f || tester_y >= 40f && tester_y < 60f) { aud_reducer = 0.75f;}
			if (tester_y > -80f && tester_y <= -60f || tester_y >= 60f && tester_y < 80f) { aud_reducer = 0.75f;}
			else if (tester_y >= 80f || tester_y <= -80f) { aud_reducer = 0.25f;}}
		else if (tester_x >= -80f && tester_x < -60f || tester_x >= 60f && tester_x < 80f) {
			if (tester_y > -40f && tester_y < 40f) { aud_reducer = 1f;}
			if (tester_y > -60f && tester_y <= -40f || tester_y >= 40f && tester_y < 60f) { aud_reducer = 0.75f;}
			if (tester_y > -80f && tester_y <= -60f || tester_y >= 60f && tester_y < 80f) { aud_reducer = 0.75f;}
			else if (tester_y >= 80f || tester_y <= -80f) { aud_reducer = 0.25f;}}
		else if (tester_x >= 80f || tester_x <= -80f) { aud_reducer = 0.25f;}
		//-------Audio Handling------
		timeSet_Light += Time.deltaTime;
		// Every light advances Done whatever its tag, so both tags share one timeline and only the
		// tag decides which window shows the object.
		if (timeSet_Light >= Inter_Light_1 && Done == 0) 
		{
			if (gameObject.tag == "Light_1") 
			{gameObject.GetComponent<Renderer>().enabled = true;
			gameObject.GetComponent<BoxCollider> ().enabled = true;
				Light_Src_1.PlayOneShot (Light_Clip_1, StageData.Slider2 * 0.4f * aud_reducer);}
			Done = 1;
		}
		if (timeSet_Light >= Inter_Light_2 && Done == 1) 
		{
			if (gameObject.tag == "Light_1") 
			{gameObject.GetComponent<Renderer>().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;}
			Done = 2;
		}
		if (timeSet_Light >= Inter_Light_3 && Done == 2) {
			if (gameObject.tag == "Light_2") 
			{gameObject.GetComponent<Renderer>().enabled = true;
			gameObject.GetComponent<BoxCollider> ().enabled = true;
				Light_Src_1.PlayOneShot (Light_Clip_1, StageData.Slider2 * 0.4f *aud_reducer);}
			Done = 3;
		}
		if (timeSet_Light >= Inter_Light_4 && Done == 3) 
		{
			if (gameObject.tag == "Light_2") 
			{gameObject.GetComponent<Renderer>().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;}
			Done = 0;
			timeSet_Light = 0;
		}
	}

	/// <summary>
	/// When the trigger is the BoxCollider toggled above, contact only registers while it is
	/// enabled.
	/// </summary>
	void OnTriggerEnter (Collider Hero)
	{
		if (Hero.tag == "Player") {
			// GameOver -1 sends a later Destiny block entry to RetryCmd instead of ToWin.
			MK.GameOver = -1;
			/////---Player Animation---
			anim1.SetInteger("IsWalk",5);
			Prime.GameComplete = 1;
			StartCoroutine(LighterDefine());
		}
	}

	void OnTriggerStay (Collider Hero)
	{
	}

	void OnTriggerExit (Collider Hero)
	{
	}

	IEnumerator LighterDefine()
	{
		// WaitForSecondsRealtime uses unscaled time, so the delay passes even if Time.timeScale is
		// zero.
		yield return new WaitForSecondsRealtime(0.3f);
		GameObject Game_GO = GameObject.Find("UI_Handler");
		UI_Game Game = Game_GO.GetComponent<UI_Game>();
		GameObject.Find("Failed_Reason").GetComponent<UnityEngine.UI.Image>().overrideSprite = Resources.Load<Sprite>("Retry/Zapper"); ;
		Game.RetryCmd();
	}
}
