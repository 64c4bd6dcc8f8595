/*
 * Runs the on-screen flow of one maze scene: menus, story videos, hints, the buy panel, rewarded
 * ads and moving on to the next maze. Start finds every canvas, camera and video by object name
 * and hides the overlays. When BlockLoader is 0 it switches to the UI camera and starts the story
 * videos, which advance from Seq_Story_1 to Seq_Story_2 to Seq_Story_3 by video-end events or Y
 * presses, until StopAnim_3 gives control back to the maze camera. Each frame, LateUpdate
 * refreshes counters, reports star achievements, runs the hint countdown and sends controller
 * input to whichever overlay canvas is enabled. The overlay methods switch the canvases as a group
 * and set Time.timeScale, the direction-pad images and the blur together. The ad coroutines freeze
 * time while an ad shows, and their result callbacks restore it and grant a coin or a life.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

using UnityEngine.SceneManagement;
using UnityEngine.Video;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;
using System;

/// <summary>
/// Needs an AudioSource on the same object, because Awake reads its clip. The scene must also
/// contain every object that Start and LateUpdate look up by name. GameObject.Find returns null for
/// a missing object, and the following GetComponent call then throws.
/// </summary>
public class UI_Game : MonoBehaviour {

	/// <summary>
	/// Overlay canvases found in Start. PauseCmd, ResumeCmd, RetryCmd, ToWin, ToHint and
	/// purchaseshow each assign all of them in one block.
	/// </summary>
	private Canvas PauseCanvas;
	/// <summary>
	/// Looked up as Canvas_NextStage. It is the win panel, and LateUpdate maps A, X and Y to it.
	/// </summary>
	private Canvas WinCanvas;
	private Canvas LoseCanvas;
	/// <summary>
	/// Looked up as Canvas_Story. ToHint_3, AcceptHint and DisplayHint3 enable Canvas_Story by
	/// name, so they switch this same canvas.
	/// </summary>
	private Canvas HintCanvas;

	/// <summary>
	/// Looked up as Canvas_Anim. It is the first story stage, paired with Video_1 and Seq_Story_1.
	/// </summary>
	private Canvas StoryCanvas;
	/// <summary>
	/// Canvas_Desc, the second story stage, paired with Video_2 and Seq_Story_2. Its B toggles
	/// pause on that video.
	/// </summary>
	private Canvas IntroCanvas;
	/// <summary>
	/// Canvas_Villain, the third story stage, paired with Video_3 and Seq_Story_3. Pressing Y here
	/// calls StopAnim_3 to start the maze.
	/// </summary>
	private Canvas VillainCanvas;
	/// <summary>
	/// Looked up as Canvas_5x5 in every maze scene. The ad coroutines disable its GraphicRaycaster
	/// while an ad is up.
	/// </summary>
	private Canvas GameCanvas;
	private Canvas L10;
	/// <summary>
	/// Canvas_Buy. purchaseshow opens it, and its B handler in LateUpdate closes it only when the
	/// full game is owned or SequenceLoader is 2 or lower.
	/// </summary>
	private Canvas BuyCanvas;
	/// <summary>
	/// Assigned only in Start when the scene is Maze_12x12. Gameover and the end-screen check in
	/// LateUpdate are the readers.
	/// </summary>
	private Canvas EndCanvas;

	private GameObject PR_GO;


	/// <summary>
	/// Seconds of play, added from Time.deltaTime in LateUpdate. Start, StopAnim_2 and StopAnim_3
	/// reset it, so the clock starts when the maze appears. It is static, so only those resets
	/// clear it between scene loads.
	/// </summary>
	public static float PlayedTime;
	/// <summary>
	/// Whole seconds taken from PlayedTime in ToWin and passed to Score.SaveStar. For example, 47.9
	/// seconds becomes 47.
	/// </summary>
	public static int TotalPlay;

	/// <summary>
	/// Sprt1 and Sprt2 are the BG_Music button images for on and off. Sprt4 and Sprt3 are the
	/// Game_Music button images for on and off. The choice depends on whether Slider1 or Slider2 is
	/// above zero.
	/// </summary>
	public Sprite Sprt1;
	public Sprite Sprt2;
	public Sprite Sprt3;
	public Sprite Sprt4;

	/// <summary>
	/// Static, so the most recent Awake of any instance sets them. UI_Sound_2 plays this clip
	/// through this source.
	/// </summary>
	public static AudioClip UI_Clip_2;
	public static AudioSource UI_Src_2;

	/// <summary>
	/// Gameover sets it to 1, and WinMove skips loading a maze scene while it is 1. Being static,
	/// it keeps its value across scene loads.
	/// </summary>
	public static int Finished;
	/// <summary>
	/// The game-sound level held back while the story videos play with Slider2 at 0. Start copies
	/// Slider2 here before muting, turnofgamemusic sets it to 0 or 0.7, and StopAnim_3 writes it
	/// back into the settings.
	/// </summary>
	public float midsave; 

	/// <summary>
	/// Found in Awake on the WinLoseLifeCoin object. It plays the lose, win and final music.
	/// </summary>
	private SmallAudio SA;
	 

	/// <summary>
	/// Set to 0 in Awake and to 1 in Gameover. It is static, so it is visible to other classes.
	/// </summary>
	public static int DestroyFinal;

	/// <summary>
	/// The hint tab, from 1 to 3, that left and right input currently points at. ToHint resets it
	/// to 1, and the NL and NR handlers keep it between 1 and 3.
	/// </summary>
	private int HintSelect;

	/// <summary>
	/// Start, StopAnim_3 and Gameover enable one of these and disable the other in the same step.
	/// MazeCamera depends on the scene name; UICamera is UI_Cam.
	/// </summary>
	private Camera MazeCamera;
	private Camera UICamera;

	//Timer//

	private float ach_count = 1f;
	/// <summary>
	/// Minimum gap between accepted Y presses on the story canvases. timeswap holds the earliest
	/// Time.time at which the next press counts. For example, a press at 10.0 seconds sets timeswap
	/// to 10.2.
	/// </summary>
	private float timeSpace;
	private float timeswap;

	private float estim;
	private float estak;


	/// <summary>
	/// HintTimer is the countdown length, set to 3 in Start. LoadHinting grows by deltaTime while
	/// no hint, story, intro, villain or buy canvas is up. It also gates the ad (at 0.5) and the
	/// reward buttons (above 2).
	/// </summary>
	private float HintTimer;
	private float LoadHinting;

	/// <summary>
	/// 0 until the automatic hint panel has opened once, then 1. The B, X and Y gameplay shortcuts
	/// in LateUpdate require 1.
	/// </summary>
	private int buttonchecker;

	private int purchase;

	private float ach_hold;

	/// <summary>
	/// present is compared with PlayerProfile.SaveTime1 to gate GetCoin, and past2 with SaveTime2
	/// to gate GetLife. The finished-ad handlers pass DateTime.Now into the matching argument of
	/// Score.SaveTheTime.
	/// </summary>
	DateTime past1, present;
	DateTime past2;
	TimeSpan CoolDown;

	private int shownAd;
	
	
	/// <summary>
	/// Cleared by purchaseshow, and set to true again by Awake, Start, ResumeCmd and the buy
	/// panel's B handler.
	/// </summary>
	private bool purchaseFlag;

	/// <summary>
	/// Copy of BlockLoader made in RetryCmd. ToRetry uses it to choose its retry path.
	/// </summary>
	private int tempblock;

	// --------------------------------------------------------
	// Use this for initialization using the Awake() Function
	// --------------------------------------------------------
	private void Awake()
	{
        // The clip assigned to this AudioSource in the scene becomes the shared UI click sound.
        UI_Src_2 = GetComponent<AudioSource>();

		UI_Clip_2 = UI_Src_2.clip;		
		// Looked up in Awake so that RetryCmd, ToWin and Gameover can use SA without waiting for
		// Start.
		SA = GameObject.Find("WinLoseLifeCoin").GetComponent<SmallAudio>();		

		DestroyFinal = 0;

		
		
		purchaseFlag = true;
			
	}

	/////////////////////////
	/////Start Function//////
	/////////////////////////

	void Start () 
	{
		//Finding
		PauseCanvas = GameObject.Find("Canvas_Pause").GetComponent<Canvas>();

		// Each lookup throws if the named object is missing, because GameObject.Find returns null
		// before GetComponent.
		WinCanvas = GameObject.Find("Canvas_NextStage").GetComponent<Canvas>();

		LoseCanvas = GameObject.Find("Canvas_Out").GetComponent<Canvas>();
		
		HintCanvas = GameObject.Find("Canvas_Story").GetComponent<Canvas>();

		StoryCanvas = GameObject.Find("Canvas_Anim").GetComponent<Canvas>();

		StoryCanvas.enabled = false;//Turn off coincide 2 Animation Story

		PauseCanvas.enabled = false; // Turn off co-incides 1 Pause Menu
		WinCanvas.enabled = false; // Turn off co-incides 3 WN
		LoseCanvas.enabled = false; // Turn off co-incides 4 Out Failed
		HintCanvas.enabled = false; // Turn off co-incides 5 Assist Menu

		// PlayedTime is static and would otherwise carry the previous scene's count.
		PlayedTime = 0;
		
		shownAd = 0;
		purchaseFlag = true;
		//Find
			IntroCanvas = GameObject.Find("Canvas_Desc").GetComponent<Canvas>();
			
			VillainCanvas = GameObject.Find("Canvas_Villain").GetComponent<Canvas>();
		IntroCanvas.enabled = false;
		VillainCanvas.enabled = false;


		// Time.timeScale is global and survives scene loads. A scene entered from a frozen overlay
		// would stay frozen without this line.
		Time.timeScale = 1f;
		
		// Canvas_Sure is the coin-spend confirmation. ToHint_3 shows it and the other hint methods
		// hide it.
		GameObject.Find("Canvas_Sure").GetComponent<Canvas>().enabled = false;
		////


		GameObject.Find("Video_1").GetComponent<MeshRenderer>().enabled = false;
		// All three story video surfaces start hidden and their players stopped. The BlockLoader
		// branch below turns the first one on again.
		GameObject.Find("Video_2").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Video_3").GetComponent<MeshRenderer>().enabled = false;

		GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().Stop();
		GameObject.Find("Seq_Story_2").GetComponent<VideoPlayer>().Stop();
		GameObject.Find("Seq_Story_3").GetComponent<VideoPlayer>().Stop();
		                              

		// Resets the lose panel's image, which RetryCmd does not change.
		GameObject.Find("Failed_Reason").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Retry/Destiny");
		
		// Skip_Tuts_9 starts with the Pause image, matching the playing state set by
		// PauseVideo2(1).
		GameObject.Find("Skip_Tuts_9").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite>("Pause");  

		// MazeCamera is the gameplay camera for this maze size. A scene name not listed here
		// leaves it null, and Start then fails at MazeCamera.enabled.
		if(SceneManager.GetActiveScene().name == "Maze_5x5")
		{
		  MazeCamera = GameObject.Find("Camera_5x5").GetComponent<Camera>();
		}
		else if(SceneManager.GetActiveScene().name == "Maze_6x6")
		{
		  MazeCamera = GameObject.Find("Camera_6x6").GetComponent<Camera>();
		}
		else if(SceneManager.GetActiveScene().name == "Maze_7x7")
		{
		  MazeCamera = GameObject.Find("Camera_7x7").GetComponent<Camera>();
		}
		else if(SceneManager.GetActiveScene().name == "Maze_8x8")
		{
		  MazeCamera = GameObject.Find("Camera_8x8").GetComponent<Camera>();
		}
		else if(SceneManager.GetActiveScene().name == "Maze_9x9")
		{
		  MazeCamera = GameObject.Find("Camera_9x9").GetComponent<Camera>();
		}
		else if(SceneManager.GetActiveScene().name == "Maze_10x10")
		{
		  MazeCamera = GameObject.Find("Camera_10x10").GetComponent<Camera>();
		}
		else if(SceneManager.GetActiveScene().name == "Maze_11x11")
		{
		  MazeCamera = GameObject.Find("Camera_11x11").GetComponent<Camera>();
		}
		else if(SceneManager.GetActiveScene().name == "Maze_12x12")
		{
		  // The 12x12 scene is the last one, so only it sets up the ending video and the credits
		  // canvas.
		  MazeCamera = GameObject.Find("Camera_12x12").GetComponent<Camera>();
		  

		GameObject.Find("End_Video").GetComponent<VideoPlayer>().Stop();

		GameObject.Find("Video_4").GetComponent<MeshRenderer>().enabled = false;
		
		EndCanvas = GameObject.Find("Canvas_End").GetComponent<Canvas>();
		
		EndCanvas.enabled=false;

		}

		// UI_Cam renders the story and end canvases while MazeCamera is off.
		UICamera = GameObject.Find("UI_Cam").GetComponent<Camera>();

		// The in-maze HUD canvas. StopAnim_3 re-enables it after the story sequence.
		GameCanvas = GameObject.Find("Canvas_5x5").GetComponent<Canvas>();
		
		GameCanvas.enabled = true;

		
		// Hidden at start. LateUpdate can still force it open on the first frame through
		// purchaseshow.
		BuyCanvas = GameObject.Find("Canvas_Buy").GetComponent<Canvas>();
		BuyCanvas.enabled = false;

		

		// Loads the StageData sliders read below. A value above zero means that sound channel is
		// on.
		TempSave.SLoad();

		// For example, Slider1 0.6 shows Sprt1 and Slider1 0 shows Sprt2. A negative value leaves
		// the image unchanged.
		if(StageData.Slider1 > 0)
		{
			GameObject.Find("BG_Music").GetComponent<Button>().image.overrideSprite = Sprt1;
		}
		else if(StageData.Slider1 == 0)
		{
			GameObject.Find("BG_Music").GetComponent<Button>().image.overrideSprite = Sprt2;
		}

		if(StageData.Slider2 > 0)
		{
			GameObject.Find("Game_Music").GetComponent<Button>().image.overrideSprite = Sprt4;
		}
		else if(StageData.Slider2 == 0)
		{
			GameObject.Find("Game_Music").GetComponent<Button>().image.overrideSprite = Sprt3;
		}



		// Called before BlockLoader is tested below. WinMove's TSave writes the sequence and block
		// values that the next scene uses.
		TempSave.TLoad();

			MazeCamera.enabled = true;
			UICamera.enabled = false;
		// Stored before the BlockLoader branch can zero Slider2. StopAnim_3 restores this value
		// when the maze starts.
		midsave = StageData.Slider2; 
		TempSave.SSave(StageData.Graphics, StageData.Slider1, StageData.Slider2, StageData.Slider3);
		// Block 0 is the first maze of a sequence. It opens on the story canvas through the UI
		// camera, with game sound at 0, and Seq_Story_1 playing on Video_1.
		if(StageData.BlockLoader == 0)
		{		
		  
		  //Loading Lines
		  StoryCanvas.enabled = true;
		  TempSave.SSave(StageData.Graphics, StageData.Slider1, 0, StageData.Slider3);
		  TempSave.SLoad();

		  MazeCamera.enabled = false;
		  UICamera.enabled = true;
		  GameCanvas.enabled = false;

		GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().Play();

		GameObject.Find("Video_1").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("Video_2").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Video_3").GetComponent<MeshRenderer>().enabled = false;

		}
		// Clears any pre-highlighted UI element so that controller input does not act on a
		// leftover selection.
		EventSystem.current.SetSelectedGameObject(null);

		// Each maze scene points Seq_Story_1 at its own streamed clip and calls Prepare so
		// playback can buffer. Seq_Story_2 gets the same clip in every scene, set just after this
		// chain.
		if(SceneManager.GetActiveScene().name == "Maze_5x5")
		{
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().source = VideoSource.Url;
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().url = "http://media.example/Videos/S1.mp4";
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().Prepare();
		}
		else if(SceneManager.GetActiveScene().name == "Maze_6x6")
		{
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().source = VideoSource.Url;
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().url = "http://media.example/Videos/S2.mp4";
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().Prepare();
		}
		else if(SceneManager.GetActiveScene().name == "Maze_7x7")
		{
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().source = VideoSource.Url;
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().url = "http://media.example/Videos/S3.mp4";
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().Prepare();
		}
		else if(SceneManager.GetActiveScene().name == "Maze_8x8")
		{
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().source = VideoSource.Url;
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().url = "http://media.example/Videos/S4.mp4";
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().Prepare();
		}
		else if(SceneManager.GetActiveScene().name == "Maze_9x9")
		{
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().source = VideoSource.Url;
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().url = "http://media.example/Videos/S5.mp4";
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().Prepare();
		}
		else if(SceneManager.GetActiveScene().name == "Maze_10x10")
		{
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().source = VideoSource.Url;
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().url = "http://media.example/Videos/S6.mp4";
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().Prepare();
		}
		else if(SceneManager.GetActiveScene().name == "Maze_11x11")
		{
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().source = VideoSource.Url;
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().url = "http://media.example/Videos/S7.mp4";
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().Prepare();
		}
		else if(SceneManager.GetActiveScene().name == "Maze_12x12")
		{
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().source = VideoSource.Url;
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().url = "http://media.example/Videos/S8.mp4";
			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().Prepare();



			// The credits canvas renders through UI_Cam, and End_Video plays the Credit clip from
			// Resources when Gameover runs.
			GameObject.Find("Canvas_End").GetComponent<Canvas>().worldCamera = GameObject.Find("UI_Cam").GetComponent<Camera>();
			GameObject.Find("End_Video").GetComponent<VideoPlayer>().clip = Resources.Load<VideoClip>("Videos/Credit");
		}
		GameObject.Find("Seq_Story_2").GetComponent<VideoPlayer>().source = VideoSource.Url;
		GameObject.Find("Seq_Story_2").GetComponent<VideoPlayer>().url = "http://media.example/Videos/Seq_Intro.mp4";
		GameObject.Find("Seq_Story_2").GetComponent<VideoPlayer>().Prepare();

		// Fresh per-scene state. The hint countdown starts at 0 of 3 seconds, and the first Y
		// press is accepted at once because timeswap is 0.
		buttonchecker = 0;

		HintTimer = 3;
		LoadHinting = 0;
		timeswap = 0;
			timeSpace = 0.2f;
		//Animator Controls

		estim = 0.4f;
		estak = 0;

		// Offline notices 4 (story canvas) and 5 (intro canvas) start hidden. Update shows them
		// while the network is unreachable.
		HideError3(4);
		HideError3(5);

		// Direction-pad and joypad images are visible at start. Every overlay method hides them,
		// and ResumeCmd shows them again.
		GameObject.Find("Right_Dir").GetComponent<Image>().enabled = true;
		GameObject.Find("Left_Dir").GetComponent<Image>().enabled = true;
		GameObject.Find("Down_Dir").GetComponent<Image>().enabled = true;
		GameObject.Find("Up_Dir").GetComponent<Image>().enabled = true;

		GameObject.Find("JoyPad_2").GetComponent<Image>().enabled = true;
		GameObject.Find("JoyPad_2_BG").GetComponent<Image>().enabled = true;
		
		purchase = 0;

		// Reward buttons start disabled. LateUpdate enables them once their one-hour cooldown has
		// passed and LoadHinting is above 2.
		GameObject.Find("GetCoin").GetComponent<Button>().interactable = false;
		GameObject.Find("GetLife").GetComponent<Button>().interactable = false;
		GameObject.Find("CoinAch").GetComponent<Image>().enabled = false;
		GameObject.Find("LifeAch").GetComponent<Image>().enabled = false;
		GameObject.Find("AdHolder").GetComponent<Image>().enabled = false;
		
		 // When Seq_Story_1 reaches its end it calls StopAnimSelection, and Seq_Story_2 calls
		 // StopAnim_2. Seq_Story_3 gets no end handler in this class, so the villain stage is left
		 // through Y or the purchase gate in LateUpdate.
		 GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().loopPointReached += CheckOver1;
	     GameObject.Find("Seq_Story_2").GetComponent<VideoPlayer>().loopPointReached += CheckOver2;
		 
		 
		 
	}

	/// <summary>
	/// Handles every per-frame refresh and all controller input after Update has run. The blocks
	/// run in order within one frame, so an earlier block can change canvas states that later
	/// blocks test.
	/// </summary>
	void LateUpdate()
	{
		

		// Time.deltaTime is 0 while timeScale is 0, so time under pause, hint, win, lose and buy
		// overlays is not counted.
		PlayedTime = PlayedTime + Time.deltaTime;
		
			// Reloads PlayerProfile so the card and life texts below show the stored values.
			Score.Player_Load();

			// The int cast truncates, so 12.8 seconds shows as 12.
			GameObject.Find("TimePlayed").GetComponent<Text>().text = ""+ (int) PlayedTime;

			GameObject.Find("Card").GetComponent<Text>().text = "" + PlayerProfile.Cards_Data;

			GameObject.Find("Life").GetComponent<Text>().text = "" + PlayerProfile.Life_Data;

			GameObject.Find("Card_Display").GetComponent<Text>().text = "" + PlayerProfile.Cards_Data;

			GameObject.Find("Life_Display").GetComponent<Text>().text = ""+ PlayerProfile.Life_Data;
			GameObject.Find("Life_Display_Out").GetComponent<Text>().text = ""+ PlayerProfile.Life_Data;

			Score.Player_Load();
			// Ach_Load runs every frame, so flags saved by the previous frame's Ach_Save are seen
			// before the next milestone is tested.
			Score.Ach_Load();

			// The first achievement is granted as soon as any star exists, and progress is
			// reported as 100 percent.
			if (PlayerProfile.ach1 == 0 && Score.TotalStar() > 0 ) 
					{
						Score.Ach_Save(1,PlayerProfile.ach2,PlayerProfile.ach3,PlayerProfile.ach4,PlayerProfile.ach5,
									   PlayerProfile.ach6,PlayerProfile.ach7,PlayerProfile.ach8,PlayerProfile.ach9,PlayerProfile.ach10);
					Social.ReportProgress("ACHIEVEMENT_FIRST_MISSION_ID", 100.0f, (bool success) => {
									  if(success)
										{
										  Debug.Log("First Achievement");
										}
									  else
										{
										  Debug.Log("Connection Error");
										}
										
									});
					}

			// Because of the else-if chain, at most one star milestone is granted per frame, in
			// steps of 20 stars. Each Ach_Save writes every lower flag as 1 and the higher ones as
			// 0, and keeps ach10. For example, a profile jumping from 0 to 45 stars gets ach2 on
			// one frame. On the next frame the 20-star branch fails on ach2, and the 40-star
			// branch saves ach3.
			if      (Score.TotalStar() >= 20 && PlayerProfile.ach2 == 0)
					{
						Score.Ach_Save(1,1,0,0,0,0,0,0,0,PlayerProfile.ach10);			
					Social.ReportProgress("ACHIEVEMENT_2_MISSIONS_ID", 100.0f, (bool success) => {
									  if(success)
										{
										  Debug.Log("Second Achievement");
										}
									  else
										{
										  
										  Debug.Log("Connection Error");
										}
										  
									});
					}
					else if(Score.TotalStar() >= 40 && PlayerProfile.ach3 == 0)
					{
						Score.Ach_Save(1,1,1,0,0,0,0,0,0,PlayerProfile.ach10);					
					Social.ReportProgress("ACHIEVEMENT_3_MISSIONS_ID", 100.0f, (bool success) => {
									  if(success)
										{
										  Debug.Log("Third Achievement");
										}
									  else
										{
										  
										  Debug.Log("Connection Error");
										}
										
									});
					}
					else if(Score.TotalStar() >= 60 && PlayerProfile.ach4 == 0) 
					{
						Score.Ach_Save(1,1,1,1,0,0,0,0,0,PlayerProfile.ach10);								
					Social.ReportProgress("ACHIEVEMENT_4_MISSIONS_ID", 100.0f, (bool success) => {
									  if(success)
										{
										  Debug.Log("Fourth Achievement");
										}
									  else
										{
										  
										  Debug.Log("Connection Error");
										}
										
									});
					}
					else if(Score.TotalStar() >= 80 && PlayerProfile.ach5 == 0)
					{
						Score.Ach_Save(1,1,1,1,1,0,0,0,0,PlayerProfile.ach10);
					Social.ReportProgress("ACHIEVEMENT_5_MISSIONS_ID", 100.0f, (bool success) => {
									  if(success)
										{
										  Debug.Log("Fifth Achievement");
										}
									  else
										{
										  
										  Debug.Log("Connection Error");
										}
										
									});
					}
					else if(Score.TotalStar() >= 100 && PlayerProfile.ach6 == 0)
					{
						Score.Ach_Save(1,1,1,1,1,1,0,0,0,PlayerProfile.ach10);					
					Social.ReportProgress("ACHIEVEMENT_6_MISSIONS_ID", 100.0f, (bool success) => {
									  if(success)
										{
										  Debug.Log("Sixth Achievement");
										}
									  else
										{
										  
										  Debug.Log("Connection Error");
										}
										
									});					
					}
					else if(Score.TotalStar() >= 120 && PlayerProfile.ach7 == 0)
					{
						Score.Ach_Save(1,1,1,1,1,1,1,0,0,PlayerProfile.ach10);					
					Social.ReportProgress("ACHIEVEMENT_7_MISSIONS_ID", 100.0f, (bool success) => {
									  if(success)
										{
										  Debug.Log("Seventh Achievement");
										}
									  else
										{
										  
										  Debug.Log("Connection Error");
										}
										
									});					
					}
					else if(Score.TotalStar() >= 140 && PlayerProfile.ach8 == 0)
					{
						Score.Ach_Save(1,1,1,1,1,1,1,1,0,PlayerProfile.ach10);				
					Social.ReportProgress("ACHIEVEMENT_8_MISSIONS_ID", 100.0f, (bool success) => {
									  if(success)
										{
										  Debug.Log("Eighth Achievement");
										}
									  else
										{
										  
										  Debug.Log("Connection Error");
										}
										
									});
					}
					else if(Score.TotalStar() >= 160 && PlayerProfile.ach9 == 0)
					{
						Score.Ach_Save(1,1,1,1,1,1,1,1,1,PlayerProfile.ach10);			
					Social.ReportProgress("ACHIEVEMENT_9_MISSIONS_ID", 100.0f, (bool success) => {
									  if(success)
										{
										  Debug.Log("Ninth Achievement");
										}
									  else
										{
										  
										  Debug.Log("Connection Error");
										}
										
									});
					}
					ach_hold = ach_hold + Time.deltaTime;

			ach_count = ach_count + Time.deltaTime;

			// Retry is allowed with lives left, or when replaying a sequence other than the
			// current progress sequence, which RetryCmd labels as a free retry. For example, with
			// Life 0, SequenceLoader 2 and Sequence_Data 4, the button stays enabled.
			if(PlayerProfile.Life_Data > 0 || StageData.SequenceLoader != PlayerProfile.Sequence_Data)
			{
				GameObject.Find("Retry_Paid").GetComponent<Button>().interactable = true;
			}
			else if(PlayerProfile.Life_Data <= 0)
			{
				GameObject.Find("Retry_Paid").GetComponent<Button>().interactable = false;
			}

			// The countdown runs only after the story stages and other overlays are closed, and
			// Pause, Hint and Buy stay disabled during it. For example, with LoadHinting at 1.4
			// the text reads "LOADING HINT IN 1 Seconds", because 3 minus 1.4 is truncated to 1.
			if(LoadHinting <= HintTimer && !HintCanvas.enabled && !StoryCanvas.enabled && !IntroCanvas.enabled && !VillainCanvas.enabled && !BuyCanvas.enabled)
			{

				
				GameObject.Find("LoadHinter").GetComponent<Text>().text = "LOADING HINT IN "+ ((int) (HintTimer - LoadHinting)) + " Seconds";
				LoadHinting = LoadHinting + Time.deltaTime;
				buttonchecker = 0;
				GameObject.Find("Pause").GetComponent<Button>().interactable = false;
				GameObject.Find("Hint").GetComponent<Button>().interactable = false;
				GameObject.Find("Buy").GetComponent<Button>().interactable = false;
				
			}
			else if(LoadHinting > HintTimer && !HintCanvas.enabled && !StoryCanvas.enabled && !IntroCanvas.enabled && !VillainCanvas.enabled && !BuyCanvas.enabled && buttonchecker == 0)
			{
				GameObject.Find("LoadHinter").GetComponent<Text>().enabled = false;
				GameObject.Find("HintImager").GetComponent<Image>().enabled = false;
				ToHint();
				buttonchecker = 1;
				GameObject.Find("Pause").GetComponent<Button>().interactable = true;
				GameObject.Find("Hint").GetComponent<Button>().interactable = true;
				GameObject.Find("Buy").GetComponent<Button>().interactable = true;
			}

			

			Score.Player_Load();

			// Sequences above 2 need the full game. Without it, each frame this closes the villain
			// stage, forces the buy panel open and disables Skip_Tuts_20. For example,
			// SequenceLoader 3 with fullgame false keeps Canvas_Buy on.
			if( StageData.SequenceLoader > 2 )
				{
					if(!PlayerProfile.fullgame)
						{
							StopAnim_3();
							purchaseshow();
							GameObject.Find("Skip_Tuts_20").GetComponent<Button>().interactable = false;
						}
						else if(PlayerProfile.fullgame)
						{
							GameObject.Find("Skip_Tuts_20").GetComponent<Button>().interactable = true;
						}
				}
				else
				{
					GameObject.Find("Skip_Tuts_20").GetComponent<Button>().interactable = true;
				}

			// shownAd latches to 1 on odd blocks for players without the ad removal pack, and the ad
			// starts then, once. No branch here resets it within the scene.
			if(LoadHinting >= 0.5f && !PlayerProfile.noadd && shownAd == 0 &&
			(StageData.BlockLoader == 1 || StageData.BlockLoader == 3 || StageData.BlockLoader == 5 
			|| StageData.BlockLoader == 7) )
			{
				shownAd = 1;
				StartCoroutine(ShowAdGame());
			}

			// B opens pause only from plain gameplay, after the automatic hint has unlocked the
			// shortcuts.
			if(InputManager.Bpress() && PauseCanvas.enabled == false  && WinCanvas.enabled == false && LoseCanvas.enabled == false && HintCanvas.enabled == false
			 && StoryCanvas.enabled == false && IntroCanvas.enabled == false && VillainCanvas.enabled == false && BuyCanvas.enabled == false && buttonchecker == 1)
			{
				UI_Sound_2();
				PauseCmd();
			}

			// Pause panel keys: A or Escape resumes, X restarts the scene without charging a life,
			// Y returns to the title, and NL or NR toggles background or game sound.
			if(PauseCanvas.enabled == true)
			{
				if(InputManager.Apress() || Input.GetKeyDown(KeyCode.Escape))
				{
					UI_Sound_2();
					ResumeCmd();
				}
				else if(InputManager.Xpress())
				{
					UI_Sound_2();
					SoftRetry();
				}
				else if(InputManager.Ypress())
				{
					UI_Sound_2();
					PushMain();
				}
				else if(InputManager.NL())
				{
					UI_Sound_2();
					turnofmusic();
				}
				else if(InputManager.NR())
				{
					UI_Sound_2();
					turnofgamemusic();
				}
			}

			// X opens the hint panel from gameplay, and also from the hint or confirm panel. The
			// intro and villain canvases are not excluded here.
			if(InputManager.Xpress() && PauseCanvas.enabled == false  && WinCanvas.enabled == false && LoseCanvas.enabled == false
			 && StoryCanvas.enabled == false  && BuyCanvas.enabled == false && buttonchecker == 1)
			{
				UI_Sound_2();
				ToHint();
			}
	    

			// B or Escape closes the hint panel and the confirmation. NL and NR move between tabs
			// 1 to 3 and stop at the ends. For example, HintSelect 2 with NR calls ToHint_3 and
			// becomes 3. Another NR calls ToHint_3 again without moving.
			if(HintCanvas.enabled == true)
			{

				if(InputManager.Bpress() || Input.GetKeyDown(KeyCode.Escape))
				{
					UI_Sound_2();
					GameObject.Find("Canvas_Sure").GetComponent<Canvas>().enabled = false;
					ResumeCmd();
				}
				if(InputManager.NL())
				{
					if(HintSelect == 3)
					{
						ToHint_2();
						HintSelect = HintSelect - 1;
						UI_Sound_2();
					}
					else if(HintSelect == 2)
					{
						ToHint_1();
						HintSelect = HintSelect - 1;
						UI_Sound_2();
					}
					else if(HintSelect == 1)
					{
						ToHint_1();
						UI_Sound_2();
					}

				}

				if(InputManager.NR())
				{
					if(HintSelect == 1)
					{
						ToHint_2();
						HintSelect = HintSelect + 1;
						UI_Sound_2();
					}
					else if(HintSelect == 2)
					{
						ToHint_3();
						HintSelect = HintSelect + 1;
						UI_Sound_2();
					}
					else if(HintSelect == 3)
					{
						ToHint_3();
						UI_Sound_2();
					}
				}

			}

			// Y spends a coin only when Spend is interactable, which ToHint_3 allows when
			// Cards_Data is above 0. The hint block above handles B first and hides Canvas_Sure,
			// so this B branch does not run while the hint canvas is on.
			if(GameObject.Find("Canvas_Sure").GetComponent<Canvas>().enabled == true)
			{
				if(InputManager.Ypress() && GameObject.Find("Spend").GetComponent<Button>().interactable)
				{
					UI_Sound_2();
					EventSystem.current.SetSelectedGameObject(GameObject.Find("Hint_3"));
					AcceptHint();
					//Hint 3
				}
				else if(InputManager.Bpress())
				{
					UI_Sound_2();
					EventSystem.current.SetSelectedGameObject(GameObject.Find("Hint_1"));
					ToHint();
					//Hint1
				}
				


			}

			// Win panel keys: A moves to the next maze through WinMove, X replays through ToRetry,
			// and Y returns to the title.
			if(WinCanvas.enabled == true)
			{
				if(InputManager.Apress())
				{
					UI_Sound_2();
					WinMove();
				}
				else if (InputManager.Xpress())
				{
					UI_Sound_2();
					ToRetry();
				}
				else if(InputManager.Ypress())
				{
					UI_Sound_2();
					PushMain();
				}
			}

			// Lose panel keys follow the buttons' interactable state. X surrenders to the title,
			// and A retries only when LateUpdate or RetryCmd has left Retry_Paid enabled.
			if(LoseCanvas.enabled == true)
			{
				if(InputManager.Xpress() && GameObject.Find("Surrender_Lose").GetComponent<Button>().interactable)
				{
					UI_Sound_2();
					ToSurrender();
				}
				else if(InputManager.Apress() && GameObject.Find("Retry_Paid").GetComponent<Button>().interactable)
				{
					UI_Sound_2();
					ToRetry();
				}
				
			}

			// On the first story stage, Y skips ahead through StopAnimSelection. The timeswap gap
			// stops one press from skipping two stages.
			if(StoryCanvas.enabled == true && PauseCanvas.enabled == false && WinCanvas.enabled == false && LoseCanvas.enabled == false && HintCanvas.enabled == false 
			&& IntroCanvas.enabled == false && BuyCanvas.enabled == false && VillainCanvas.enabled == false && InputManager.Ypress() && Time.time >= timeswap)
			{
				
				UI_Sound_2();
				StopAnimSelection();
				timeswap = Time.time + timeSpace;
			}

			if(IntroCanvas.enabled == true && PauseCanvas.enabled == false  && WinCanvas.enabled == false && LoseCanvas.enabled == false && HintCanvas.enabled == false && 
              BuyCanvas.enabled == false && StoryCanvas.enabled == false && VillainCanvas.enabled == false)
			{
				// toggled is recreated at 0 on every frame. It only keeps one B press from toggling
				// the video twice within the same frame.
				int toggled = 0;
				// On the intro stage, Y skips to the villain video. B pauses or resumes
				// Seq_Story_2 depending on whether it is playing.
				if(InputManager.Ypress() && Time.time >= timeswap)
				{
					UI_Sound_2();
					StopAnim_2();
					timeswap = Time.time + timeSpace;
				}

				if(InputManager.Bpress())
				{
					UI_Sound_2();
					VideoPlayer VPP = GameObject.Find("Seq_Story_2").GetComponent<VideoPlayer>();
					if(VPP.isPlaying && toggled == 0)
					{
						PauseVideo2(0);
						toggled++;
					}
					else if(!VPP.isPlaying && toggled == 0)
					{
						PauseVideo2(1);
						toggled++;
					}
					
				}

				if(estak >= estim)
				{
					estak = 0;
					toggled = 0;
				}

				estak = estak + Time.time;
			}

			// On the villain stage, Y ends the story sequence and starts the maze.
			if(VillainCanvas.enabled == true  && PauseCanvas.enabled == false  && WinCanvas.enabled == false && LoseCanvas.enabled == false && HintCanvas.enabled == false && 
              BuyCanvas.enabled == false && StoryCanvas.enabled == false && IntroCanvas.enabled == false)
			{
				if(InputManager.Ypress() && Time.time >= timeswap) 
				{
					UI_Sound_2();
					StopAnim_3();
					timeswap = Time.time + timeSpace;
				}
			}

			// EndCanvas is only looked up in Start for Maze_12x12. The scene-name test comes first,
			// so EndCanvas is never read in other scenes.
			if(SceneManager.GetActiveScene().name == "Maze_12x12" && EndCanvas.enabled == true && StoryCanvas.enabled == false
			 && PauseCanvas.enabled == false && WinCanvas.enabled == false && LoseCanvas.enabled == false && HintCanvas.enabled == false
			        && BuyCanvas.enabled == false)
			{
				// Re-asserts that the other overlays are hidden while the credits are up. In the
				// credits, Y quits the application through GameoverQuit.
				PauseCanvas.enabled = false;
				WinCanvas.enabled = false;
				LoseCanvas.enabled = false;
				HintCanvas.enabled = false;
				StoryCanvas.enabled = false;


				if(InputManager.Ypress()) 
				{
					UI_Sound_2();
					GameoverQuit();
				}
			}


			// Y opens the buy panel from gameplay once the automatic hint has run. Unlike the
			// other shortcuts, this test does not exclude Canvas_Buy.
			if(InputManager.Ypress() && PauseCanvas.enabled == false && WinCanvas.enabled == false && LoseCanvas.enabled == false && HintCanvas.enabled == false && 
            StoryCanvas.enabled == false && IntroCanvas.enabled == false && VillainCanvas.enabled == false && buttonchecker == 1)
				{
					UI_Sound_2();
					
					purchaseshow();

				}


			// B or Escape closes the buy panel only if the full game is owned or SequenceLoader is
			// 2 or lower. Otherwise the panel stays open. For example, SequenceLoader 4 without
			// fullgame leaves it up, and Skip_Tuts_20 stays disabled.
			if(BuyCanvas.enabled == true)
			{
				if(InputManager.Bpress() || Input.GetKeyDown(KeyCode.Escape))
				{
					UI_Sound_2();
					Score.Player_Load();
					
							if(!PlayerProfile.fullgame && StageData.SequenceLoader > 2)
							{
								GameObject.Find("Skip_Tuts_20").GetComponent<Button>().interactable = false;
							}
							else
							{
								GameObject.Find("Skip_Tuts_20").GetComponent<Button>().interactable = true;
								purchaseFlag = true;
								ResumeCmd();
							}
					

				}
			}   
					
			
			// The int cast truncates TotalHours. For example, 59 minutes since SaveTime1 gives 0
			// and keeps GetCoin off, while 1 hour 30 minutes gives 1 and enables it. LoadHinting
			// above 2 also keeps it off during the story stages.
			present = System.DateTime.Now;
			past1 = PlayerProfile.SaveTime1;
			
			CoolDown =(present-past1);

			int coinHours = (int) CoolDown.TotalHours;
			if( coinHours >= 1 && (LoadHinting > 2) )
			{
				GameObject.Find("GetCoin").GetComponent<Button>().interactable = true;
			}
			else
			{
				GameObject.Find("GetCoin").GetComponent<Button>().interactable = false;
			}


			// Same cooldown for GetLife, measured from SaveTime2.
			past2 = PlayerProfile.SaveTime2;
			
			CoolDown =(present-past2);

			int lifeHours = (int) CoolDown.TotalHours;
			if(lifeHours >= 1 && (LoadHinting > 2))
			{
				GameObject.Find("GetLife").GetComponent<Button>().interactable = true;
			}
			else
			{
				GameObject.Find("GetLife").GetComponent<Button>().interactable = false;
			}

	}

	/// <summary>
	/// Runs before LateUpdate each frame. While a streamed story video's canvas is up, it shows
	/// offline notice 4 or 5 whenever Application.internetReachability reports NotReachable.
	/// </summary>
	void Update()
	{
		if(StoryCanvas.enabled == true)
		{

			if (Application.internetReachability == NetworkReachability.NotReachable) 
          	{
					ShowError3(4);
			}
			else 
			{
					HideError3(4);
			}

		}

		// Same offline notice, panel 5, for the intro video canvas.
		if( IntroCanvas.enabled == true  && PauseCanvas.enabled == false  && WinCanvas.enabled == false && LoseCanvas.enabled == false && HintCanvas.enabled == false && 
              BuyCanvas.enabled == false && StoryCanvas.enabled == false && VillainCanvas.enabled == false)
		{

			if (Application.internetReachability == NetworkReachability.NotReachable) 
          	{
					ShowError3(5);
			}
			else 
			{
					HideError3(5);
			}

		}

		// Purchase buttons for packs 5, 6 and 7 stay disabled while the matching PlayerProfile
		// flag is set.
		if(PlayerProfile.noadd)
		{
			GameObject.Find("Pack_5").GetComponent<Button>().interactable = false;
		}
		else if(!PlayerProfile.noadd)
		{
			GameObject.Find("Pack_5").GetComponent<Button>().interactable = true;
		}

		if(PlayerProfile.fullgame)
		{
			GameObject.Find("Pack_6").GetComponent<Button>().interactable = false;
		}
		else
		{
			GameObject.Find("Pack_6").GetComponent<Button>().interactable = true;
		}

		if(PlayerProfile.salespack)
		{
			GameObject.Find("Pack_7").GetComponent<Button>().interactable = false;
		}
		else
		{
			GameObject.Find("Pack_7").GetComponent<Button>().interactable = true;
		}
	}

	///////////////////////
	////////Methods////////
	///////////////////////
	public void ToMainTitle() 
	{
   	   // Restores timeScale first, because the value carries over into the Title scene.
   	   Time.timeScale = 1f;
   	   SceneManager.LoadScene("Title", LoadSceneMode.Single);
   	   // LoadScene finishes at the end of the frame, so this line still runs against the current
   	   // scene's EventSystem.
   	   EventSystem.current.SetSelectedGameObject(null);
   	}


/// <summary>
/// Every overlay method sets all the overlay canvases at once, so only one menu is visible.
/// timeScale 0 freezes the maze behind it.
/// </summary>
public void PauseCmd() 
	{	
		

		PauseCanvas.enabled = true;
		WinCanvas.enabled = false;
		LoseCanvas.enabled = false;
		HintCanvas.enabled = false;
		IntroCanvas.enabled = false;
		VillainCanvas.enabled = false;
		BuyCanvas.enabled = false;

		Time.timeScale = 0f;
		GameObject.Find("Right_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Left_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Down_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Up_Dir").GetComponent<Image>().enabled = false;

		GameObject.Find("JoyPad_2").GetComponent<Image>().enabled = false;
		GameObject.Find("JoyPad_2_BG").GetComponent<Image>().enabled = false;

		blurbg();
		
	}

/// <summary>
/// Shared close action for the pause, hint and buy panels. It hides every overlay, restores time
/// and the direction pad, removes the blur and clears the selection.
/// </summary>
public void ResumeCmd() 
	{	
		

		PauseCanvas.enabled = false;
		WinCanvas.enabled = false;
		LoseCanvas.enabled = false;
		HintCanvas.enabled = false;
		IntroCanvas.enabled = false;
		VillainCanvas.enabled = false;
		BuyCanvas.enabled = false;

		Time.timeScale = 1f;
		GameObject.Find("Right_Dir").GetComponent<Image>().enabled = true;
		GameObject.Find("Left_Dir").GetComponent<Image>().enabled = true;
		GameObject.Find("Down_Dir").GetComponent<Image>().enabled = true;
		GameObject.Find("Up_Dir").GetComponent<Image>().enabled = true;

		GameObject.Find("JoyPad_2").GetComponent<Image>().enabled = true;
		GameObject.Find("JoyPad_2_BG").GetComponent<Image>().enabled = true;
		unblurbg();
		EventSystem.current.SetSelectedGameObject(null);
		purchaseFlag = true;
	}

/// <summary>
/// Opens the lose panel and freezes time. If SequenceLoader equals the progress sequence, retry
/// costs a life, and the button is greyed and disabled at 0 lives. Any other sequence gets a free
/// retry. For block 1 or higher, it then steps stored progress back by one block, so ToRetry can
/// add it back.
/// </summary>
public void RetryCmd() 
	{
		SA.GameLostMusic();
		

		PauseCanvas.enabled = false;
		WinCanvas.enabled = false;
		LoseCanvas.enabled = true;
		HintCanvas.enabled = false;
		IntroCanvas.enabled = false;
		VillainCanvas.enabled = false;
		BuyCanvas.enabled = false;
		
		GameObject.Find("Right_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Left_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Down_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Up_Dir").GetComponent<Image>().enabled = false;

		GameObject.Find("JoyPad_2").GetComponent<Image>().enabled = false;
		GameObject.Find("JoyPad_2_BG").GetComponent<Image>().enabled = false;

		blurbg();
		Time.timeScale = 0f;

		// Stores the level being played before any rollback. The later SaveQ call writes block
		// minus one.
		Score.SaveQ(StageData.SequenceLoader, StageData.BlockLoader);

		Score.Player_Load();

		if(StageData.SequenceLoader == PlayerProfile.Sequence_Data)
		{
			if(PlayerProfile.Life_Data > 0)
			{
				GameObject.Find("Retry With Life").GetComponent<Text>().enabled = true;
				GameObject.Find("Life_Display_Out").GetComponent<Text>().enabled = true;
				GameObject.Find("Life_Image_Display_Out").GetComponent<Image>().enabled = true;
				GameObject.Find("X").GetComponent<Text>().enabled = true;

				GameObject.Find("Free Retry").GetComponent<Text>().enabled = false;

				GameObject.Find("Retry_Paid").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("Retry_Paid_btn");
			}
			else
			{
				GameObject.Find("Retry_Paid").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("Retry_btn_grey");
				
				GameObject.Find("Retry_Paid").GetComponent<Button>().interactable = false;

				GameObject.Find("Retry With Life").GetComponent<Text>().enabled = true;
				GameObject.Find("Life_Display_Out").GetComponent<Text>().enabled = true;
				GameObject.Find("Life_Image_Display_Out").GetComponent<Image>().enabled = true;
				GameObject.Find("X").GetComponent<Text>().enabled = true;

				GameObject.Find("Free Retry").GetComponent<Text>().enabled = false;
			}

			GameObject.Find("Surrender_Lose").GetComponent<Button>().interactable = true;
			GameObject.Find("Surrender_Lose").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("Menu_btn");
		}
		else
		{
			GameObject.Find("Retry With Life").GetComponent<Text>().enabled = false;
				GameObject.Find("Life_Display_Out").GetComponent<Text>().enabled = false;
				GameObject.Find("Life_Image_Display_Out").GetComponent<Image>().enabled = false;
				GameObject.Find("X").GetComponent<Text>().enabled = false;

				GameObject.Find("Free Retry").GetComponent<Text>().enabled = true;

				GameObject.Find("Surrender_Lose").GetComponent<Button>().interactable = true;

				GameObject.Find("Retry_Paid").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("Retry_btn");
				GameObject.Find("Surrender_Lose").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("Menu_btn");
		}

		// ToRetry reads this copy to pick its path. A value of 0 means no rollback was applied
		// below.
		tempblock = StageData.BlockLoader;

		if(StageData.BlockLoader != 0)
		{
			// The conditional subtracts 1 from Block_Data only in the progress sequence. For
			// example, progress (3, 4) while playing (3, 4) saves (3, 3). Playing (1, 4) saves
			// Block_Data unchanged.
			Score.Player_Save(PlayerProfile.Sequence_Data,PlayerProfile.Block_Data-(StageData.SequenceLoader == PlayerProfile.Sequence_Data ? 1 : 0),PlayerProfile.Life_Data,PlayerProfile.Cards_Data);
			Score.SaveQ(StageData.SequenceLoader, StageData.BlockLoader-1);
		}
	}

/// <summary>
/// Undoes RetryCmd's rollback and reloads the scene. In the progress sequence with block 1 or
/// higher, it needs a life: block +1 is saved, the scene is reloaded, and Life−1 is saved.
/// LoadScene completes at frame end, so that last save still runs here. For example, Block_Data 3
/// and Life 2 become 4 and 1. With 0 lives, only time and blur are restored.
/// </summary>
public void ToRetry() 
	{	
		Time.timeScale = 1f;

		if( (StageData.SequenceLoader == PlayerProfile.Sequence_Data) && (tempblock != 0))
		{
		Score.Player_Load();

		GameObject.Find("Life_Display_Out").GetComponent<Text>().text = ""+ PlayerProfile.Life_Data;

			if(PlayerProfile.Life_Data > 0)
			{
				Score.Player_Save(PlayerProfile.Sequence_Data,PlayerProfile.Block_Data+1,PlayerProfile.Life_Data,PlayerProfile.Cards_Data);
				Score.SaveQ(StageData.SequenceLoader, StageData.BlockLoader+1);

				Score.Player_Load();
			    SceneManager.LoadScene(SceneManager.GetActiveScene ().name);
			    Score.Player_Save(PlayerProfile.Sequence_Data,PlayerProfile.Block_Data,PlayerProfile.Life_Data-1,PlayerProfile.Cards_Data);
			}
		}
		else if(tempblock == 0)
		{
			Score.Player_Save(PlayerProfile.Sequence_Data,PlayerProfile.Block_Data,PlayerProfile.Life_Data,PlayerProfile.Cards_Data);
				Score.SaveQ(StageData.SequenceLoader, StageData.BlockLoader);

				SceneManager.LoadScene(SceneManager.GetActiveScene ().name);
		  
		}
		else
		{
			Score.Player_Save(PlayerProfile.Sequence_Data,PlayerProfile.Block_Data,PlayerProfile.Life_Data,PlayerProfile.Cards_Data);
				Score.SaveQ(StageData.SequenceLoader, StageData.BlockLoader+1);

				SceneManager.LoadScene(SceneManager.GetActiveScene ().name);
		  
		}

		unblurbg();

		
	}

/// <summary>
/// Leaves the lose panel for the title. PushMain also sets timeScale, so both orders leave time
/// running.
/// </summary>
public void ToSurrender() 
	{
		Time.timeScale = 1f;

		TempSave.TLoad();
		unblurbg();
		
		PushMain();
	}
	
/// <summary>
/// Freezes the maze and shows Canvas_NextStage. It saves stars using the whole seconds played, and
/// reports the total to the leaderboard. It also grants the final achievement when stored progress
/// is at sequence 7 and block 7.
/// </summary>
public void ToWin() 
	{
		purchase = 1;

		SA.GameWinMusic();
		

		Time.timeScale = 0f;
		PauseCanvas.enabled = false;
		WinCanvas.enabled = true;
		LoseCanvas.enabled = false;
		HintCanvas.enabled = false;
		IntroCanvas.enabled = false;
		VillainCanvas.enabled = false;
		BuyCanvas.enabled = false;

		//PlayedTime

		TotalPlay =(int) PlayedTime;

		TempSave.TLoad();
		
		GameObject.Find("Right_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Left_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Down_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Up_Dir").GetComponent<Image>().enabled = false;

		GameObject.Find("JoyPad_2").GetComponent<Image>().enabled = false;
		GameObject.Find("JoyPad_2_BG").GetComponent<Image>().enabled = false;

		blurbg();
		Score.SaveStar(StageData.SequenceLoader,StageData.BlockLoader,TotalPlay);
		Score.LoadStar(StageData.SequenceLoader,StageData.BlockLoader);
		Score.SaveQ(StageData.SequenceLoader, StageData.BlockLoader);
		// The value is read as a star count. For example, 2 fills WinStar_01 and WinStar_02 and
		// leaves WinStar_03 unchanged.
		int starfill = Score.LoadStar(StageData.SequenceLoader,StageData.BlockLoader);

		Social.ReportScore(Score.TotalStar(),"LEADERBOARD_MISSION_STARS_ID", (bool success) => {
									  if(success)
										{
										  Debug.Log("Score Added");
										}
									  else
										{
										  
										  Debug.Log("Connection Problem");									  
										}
										
									});
		if(starfill != 0)
		{
			GameObject.Find("WinStar_01").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("full_star");
			starfill--;
		}
		if(starfill != 0)
		{
			GameObject.Find("WinStar_02").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("full_star");
			starfill--;
		}
		if(starfill != 0)
		{
			GameObject.Find("WinStar_03").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("full_star");
			starfill--;
		}
		
		// PadLeft pads to at least three digits. For example, 7 shows as 007 and 1234 stays 1234.
		GameObject.Find("TotalScore").GetComponent<Text>().text = "Total Score : "+Score.TotalStar().ToString().PadLeft(3,'0');

		if(PlayerProfile.ach10 == 0 && PlayerProfile.Sequence_Data == 7 && PlayerProfile.Block_Data == 7)
			{
						Score.Ach_Save(1,PlayerProfile.ach2,PlayerProfile.ach3,PlayerProfile.ach4,PlayerProfile.ach5,
									   PlayerProfile.ach6,PlayerProfile.ach7,PlayerProfile.ach8,PlayerProfile.ach9,1);
					Debug.Log("Last Achievement");
					Social.ReportProgress("ACHIEVEMENT_FINAL_ID", 100.0f, (bool success) => {
									  if(success)
										{
										  Debug.Log("Final Achievement");
										}
									  else
										{
										  Debug.Log("Connection Error");
										}
										
									});
						ach_count = 0;
						ach_hold = 0;
						
			}
		
		
		
	}

/// <summary>
/// Advances after a win. Blocks run from 0 to 7. Block 7 moves to block 0 of the next sequence,
/// except in sequence 7, which saves (7, 7) and shows the credits. TLoad then reloads the stored
/// stage, and the scene is picked from SequenceLoader 0 to 7 as Maze_5x5 to Maze_12x12, five plus
/// the sequence number.
/// </summary>
public void WinMove() 
	{
		Time.timeScale = 1f;

		TempSave.TLoad();
		
    	if(StageData.BlockLoader >= 7)
    		{
    			if(StageData.SequenceLoader != 7)
    			{
    			TempSave.TLoad();
    			Score.Player_Load();
    			// Saves the first block of the next sequence. For example, winning (2, 7) saves
    			// (3, 0), which the scene choice below reads back through TLoad.
    			TempSave.TSave(StageData.SequenceLoader+1,0);
    			if(StageData.SequenceLoader > PlayerProfile.Sequence_Data)
				{
        				Score.Player_Save(PlayerProfile.Sequence_Data+1,0,PlayerProfile.Life_Data,PlayerProfile.Cards_Data);
				}
        			
    			}
    			else if(StageData.SequenceLoader == 7)
    			{
					Score.Player_Save(7,7,PlayerProfile.Life_Data,PlayerProfile.Cards_Data);
    				Gameover();
    			}

    			
    		}
    		else if(StageData.BlockLoader < 7)
    		{
    			TempSave.TLoad();
    			Score.Player_Load();
    			// For example, winning (1, 4) saves (1, 5). Progress advances only if 4 is greater
    			// than the stored Block_Data in the same sequence.
    			TempSave.TSave(StageData.SequenceLoader,StageData.BlockLoader+1);
    			if(StageData.SequenceLoader == PlayerProfile.Sequence_Data && StageData.BlockLoader > PlayerProfile.Block_Data)
				{
        				Score.Player_Save(PlayerProfile.Sequence_Data,PlayerProfile.Block_Data+1,PlayerProfile.Life_Data,PlayerProfile.Cards_Data);
				}
        			
    			
    		}
    		

    	TempSave.TLoad();		
    			
    		// Gameover sets Finished to 1, so the final win stays on the end canvas instead of
    		// loading a maze.
    		if(Finished != 1)
    		{

    			if(StageData.SequenceLoader == 0)
    		 	SceneManager.LoadScene("Maze_5x5", LoadSceneMode.Single);
    			if(StageData.SequenceLoader == 1)
    		 	SceneManager.LoadScene("Maze_6x6", LoadSceneMode.Single);
    			if(StageData.SequenceLoader == 2)
    		 	SceneManager.LoadScene("Maze_7x7", LoadSceneMode.Single);
    			if(StageData.SequenceLoader == 3)
    		 	SceneManager.LoadScene("Maze_8x8", LoadSceneMode.Single);
    			if(StageData.SequenceLoader == 4)
    		 	SceneManager.LoadScene("Maze_9x9", LoadSceneMode.Single);
    			if(StageData.SequenceLoader == 5)
    		 	SceneManager.LoadScene("Maze_10x10", LoadSceneMode.Single);
    			if(StageData.SequenceLoader == 6)
    		 	SceneManager.LoadScene("Maze_11x11", LoadSceneMode.Single);
    			if(StageData.SequenceLoader == 7)
    		 	SceneManager.LoadScene("Maze_12x12", LoadSceneMode.Single);
    		 }
    		  TempSave.TLoad();
    			Score.Player_Load();  
    			
    			
    			unblurbg();
	}

/// <summary>
/// Opens the hint panel on tab 1 and freezes time. The third HintString index is the tab, from 0 to
/// 2, for the current sequence and block. It also hides the confirmation and resets HintSelect, so
/// left and right input starts at tab 1.
/// </summary>
public void ToHint() 
	{
		EventSystem.current.SetSelectedGameObject(GameObject.Find("Hint_1"));
		PauseCanvas.enabled = false;
		WinCanvas.enabled = false;
		LoseCanvas.enabled = false;
		HintCanvas.enabled = true;
		IntroCanvas.enabled = false;
		VillainCanvas.enabled = false;
		BuyCanvas.enabled = false;

		Time.timeScale = 0f;

		GameObject.FindGameObjectWithTag("Hints").GetComponent<Text>().text =  Primary.HintString[StageData.SequenceLoader, StageData.BlockLoader, 0];
		
		GameObject.Find("Canvas_Sure").GetComponent<Canvas>().enabled = false;

		GameObject.Find("Hint_1").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("hint_1_on");
		GameObject.Find("Hint_2").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("hint_2_off");
		GameObject.Find("Hint_3").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("hint_3_off");
		
		GameObject.Find("Right_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Left_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Down_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Up_Dir").GetComponent<Image>().enabled = false;
		
		GameObject.Find("JoyPad_2").GetComponent<Image>().enabled = false;
		GameObject.Find("JoyPad_2_BG").GetComponent<Image>().enabled = false;
		
		blurbg();

		HintSelect = 1;
	}

	/// <summary>
	/// Shows the free first hint and highlights tab 1. Hiding Canvas_Sure dismisses a pending coin
	/// confirmation.
	/// </summary>
	public void ToHint_1()
	{
		EventSystem.current.SetSelectedGameObject(GameObject.Find("Hint_1"));

		GameObject.FindGameObjectWithTag("Hints").GetComponent<Text>().text =  Primary.HintString[StageData.SequenceLoader, StageData.BlockLoader, 0];
		
		GameObject.Find("Hint_1").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("hint_1_on");
		GameObject.Find("Hint_2").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("hint_2_off");
		GameObject.Find("Hint_3").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("hint_3_off");
		
		GameObject.Find("Canvas_Sure").GetComponent<Canvas>().enabled = false;
	}

	/// <summary>
	/// Same as ToHint_1 for the second free hint, which is index 1.
	/// </summary>
	public void ToHint_2()
	{
		EventSystem.current.SetSelectedGameObject(GameObject.Find("Hint_2"));

		GameObject.FindGameObjectWithTag("Hints").GetComponent<Text>().text =  Primary.HintString[StageData.SequenceLoader, StageData.BlockLoader, 1];
		
		GameObject.Find("Hint_1").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("hint_1_off");
		GameObject.Find("Hint_2").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("hint_2_on");
		GameObject.Find("Hint_3").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("hint_3_off");
		
		GameObject.Find("Canvas_Sure").GetComponent<Canvas>().enabled = false;
	}
	/// <summary>
	/// Does not show hint index 2. It opens the coin confirmation and re-enables the hint canvas
	/// under it. Spend stays enabled only while Cards_Data is above 0, after a fresh Player_Load.
	/// </summary>
	public void ToHint_3()
	{
		EventSystem.current.SetSelectedGameObject(GameObject.Find("Hint_3"));

		GameObject.Find("Canvas_Sure").GetComponent<Canvas>().enabled = true;
		GameObject.Find("Canvas_Story").GetComponent<Canvas>().enabled = true;

		GameObject.Find("Reminder").GetComponent<Text>().text = "Sure to Spend 1 Coin from " + PlayerProfile.Cards_Data +  " ?";
		//Reminder
		GameObject.Find("Hint_1").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("hint_1_off");
		GameObject.Find("Hint_2").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("hint_2_off");
		GameObject.Find("Hint_3").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite> ("hint_3_on");
		
		Score.Player_Load();

		if(PlayerProfile.Cards_Data > 0)
		{
			GameObject.Find("Spend").GetComponent<Button>().interactable = true;

		}
		else
		{
			GameObject.Find("Spend").GetComponent<Button>().interactable = false;

		}

	}

	/// <summary>
	/// Plays the Conf_1_Solid confetti, then spends one card and shows hint 3. The spend and
	/// DisplayHint3 happen only when Cards_Data is above 0. For example, 3 cards are saved as 2.
	/// </summary>
	public void AcceptHint()
	{

			Score.Player_Load();

			GameObject.Find("Canvas_Story").GetComponent<Canvas>().enabled = true;

			confload_1 confetti = GameObject.Find("Conf_1_Solid").GetComponent<confload_1>();
 
            confetti.Conf_on();


			if(PlayerProfile.Cards_Data > 0)
			{
				Score.Player_Save(PlayerProfile.Sequence_Data,PlayerProfile.Block_Data,PlayerProfile.Life_Data,PlayerProfile.Cards_Data-1);
			
				Score.Player_Load();

				DisplayHint3();
			}
			
	}

	/// <summary>
	/// Closes the confirmation and shows the paid third hint, index 2, for the current stage.
	/// </summary>
	public void DisplayHint3()
	{

		
		EventSystem.current.SetSelectedGameObject(GameObject.Find("Hint_3"));
		GameObject.Find("Canvas_Sure").GetComponent<Canvas>().enabled = false;
			GameObject.Find("Canvas_Story").GetComponent<Canvas>().enabled = true;

			GameObject.FindGameObjectWithTag("Hints").GetComponent<Text>().text = Primary.HintString[StageData.SequenceLoader, StageData.BlockLoader, 2];
	}

	/// <summary>
	/// Blur_BG sits behind every overlay. Each overlay method calls this, and ResumeCmd, ToRetry,
	/// WinMove and the reward popups call unblurbg.
	/// </summary>
	public void blurbg()
	{
		GameObject.Find("Blur_BG").GetComponent<Image>().enabled = true;

	}

	public void unblurbg()
	{
		 GameObject.Find("Blur_BG").GetComponent<Image>().enabled = false;
		
	}

	/// <summary>
	/// Toggles background music between 0 and 0.6 in the settings. It applies the value at once to
	/// the Maze_Src of Title_Controller_5x5, an object name used in every maze scene. For example,
	/// Slider1 0.6 becomes 0 and shows Sprt2.
	/// </summary>
	public void turnofmusic()
	{
		TempSave.SLoad();
		if(StageData.Slider1 > 0)
		{
			TempSave.SSave(StageData.Graphics,0,StageData.Slider2,StageData.Slider3);
		TempSave.TLoad();
		Maze_Audio mazeAudio = GameObject.Find("Title_Controller_5x5").GetComponent<Maze_Audio>();
		mazeAudio.Maze_Src.volume = 0;
		GameObject.Find("BG_Music").GetComponent<Button>().image.overrideSprite = Sprt2;	
		}
		else if(StageData.Slider1 == 0)
		{
			TempSave.SSave(StageData.Graphics,0.6f,StageData.Slider2,StageData.Slider3);
		TempSave.TLoad();
		Maze_Audio mazeAudio = GameObject.Find("Title_Controller_5x5").GetComponent<Maze_Audio>();
		mazeAudio.Maze_Src.volume = 0.6f;
		GameObject.Find("BG_Music").GetComponent<Button>().image.overrideSprite = Sprt1;	
		}

	}

	/// <summary>
	/// Toggles game sound between 0 and 0.7, and mirrors the value into midsave. StopAnim_3 then
	/// restores the new choice rather than the value captured in Start.
	/// </summary>
	public void turnofgamemusic()
	{
		TempSave.SLoad();
		if(StageData.Slider2 > 0)
		{
		    TempSave.SSave(StageData.Graphics,StageData.Slider1,0,StageData.Slider3);
			midsave = 0;
			TempSave.TLoad();
			
			GameObject.Find("Game_Music").GetComponent<Button>().image.overrideSprite = Sprt3;
		}
		else if(StageData.Slider2 == 0)
		{
			TempSave.SSave(StageData.Graphics,StageData.Slider1,0.7f,StageData.Slider3);
			midsave = 0.7f;
			TempSave.TLoad();
			
			GameObject.Find("Game_Music").GetComponent<Button>().image.overrideSprite = Sprt4;
		}
	}

	/// <summary>
	/// Reloads the scene without touching lives or the stage counters. The save after LoadScene
	/// still runs in this frame.
	/// </summary>
	public void SoftRetry() 
	{
		Time.timeScale = 1f;

		SceneManager.LoadScene(SceneManager.GetActiveScene ().name);
		Score.Player_Save(PlayerProfile.Sequence_Data,PlayerProfile.Block_Data,PlayerProfile.Life_Data,PlayerProfile.Cards_Data);
	}

	/// <summary>
	/// SceneChangeAdd is called before the Title load. timeScale is reset because it survives the
	/// load.
	/// </summary>
	public void PushMain()
	{
		UI_Intro.SceneChangeAdd();
		Time.timeScale = 1f;
		SceneManager.LoadScene("Title", LoadSceneMode.Single);
	}

	/// <summary>
	/// Moves from the first story stage to the intro stage, swapping Video_1 for Video_2 and
	/// starting Seq_Story_2.
	/// </summary>
	public void StopAnim()
	{

		StoryCanvas.enabled = false;
		IntroCanvas.enabled = true;

		GameObject.Find("Video_1").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Video_2").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("Video_3").GetComponent<MeshRenderer>().enabled = false;

		GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().Stop();
		GameObject.Find("Seq_Story_2").GetComponent<VideoPlayer>().Play();

	}
	/// <summary>
	/// Players with at least one star skip the intro video. For example, with TotalStar 0,
	/// Seq_Story_1 ending leads to Seq_Story_2. With 5 stars it goes straight to the villain video.
	/// </summary>
	public void StopAnimSelection()
	{
		if(Score.TotalStar() > 0)
		{
			StoryCanvas.enabled = false;

			GameObject.Find("Seq_Story_1").GetComponent<VideoPlayer>().Stop();
			StopAnim_2();
		}
		else
		{
			StopAnim();
		}

	}

/// <summary>
/// Moves to the villain stage and starts Seq_Story_3. PlayedTime is reset again here.
/// </summary>
public void StopAnim_2()
	{

		IntroCanvas.enabled = false;
		VillainCanvas.enabled = true;
		PlayedTime = 0;

		GameObject.Find("Video_1").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Video_2").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Video_3").GetComponent<MeshRenderer>().enabled = true;

		GameObject.Find("Seq_Story_2").GetComponent<VideoPlayer>().Stop();
		GameObject.Find("Seq_Story_3").GetComponent<VideoPlayer>().Play();
	}

	/// <summary>
	/// Ends the story sequence. It writes midsave back as Slider2 and hides all video surfaces. It
	/// also swaps to the maze camera and HUD canvas and resets PlayedTime, so the star clock starts
	/// with the maze.
	/// </summary>
	public void StopAnim_3()
	{

		PlayedTime = 0;

		TempSave.SSave(StageData.Graphics, StageData.Slider1, midsave, StageData.Slider3);
		TempSave.SLoad();

		Debug.Log("Sound " + midsave);

			GameObject.Find("Video_1").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Video_2").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Video_3").GetComponent<MeshRenderer>().enabled = false;

		VillainCanvas.enabled = false;
		MazeCamera.enabled = true;
		UICamera.enabled = false;

		GameCanvas.enabled = true;



	}

	/// <summary>
	/// PlayOneShot at 0.2 volume, so quick presses overlap instead of cutting each other off.
	/// </summary>
	public void UI_Sound_2()
	{
		UI_Src_2.PlayOneShot(UI_Clip_2,0.2f);
	}

	/// <summary>
	/// Shows the credits. It uses EndCanvas, which Start assigns only in Maze_12x12, and WinMove
	/// calls it only for sequence 7. Slider2 and Slider3 are saved as 0, and the final music plays
	/// at the Slider1 level.
	/// </summary>
	public void Gameover()
	{
		GameObject.Find("Seq_Story_3").GetComponent<VideoPlayer>().Stop();

		PauseCanvas.enabled = false;
		WinCanvas.enabled = false;
		LoseCanvas.enabled = false;
		HintCanvas.enabled = false;
		StoryCanvas.enabled = false;
		IntroCanvas.enabled = false;
		VillainCanvas.enabled = false;
		GameCanvas.enabled = false;
		BuyCanvas.enabled = false;		
		EndCanvas.enabled = true;

		MazeCamera.enabled = false;
		UICamera.enabled = true;

		GameObject.Find("Right_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Left_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Down_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Up_Dir").GetComponent<Image>().enabled = false;

		GameObject.Find("JoyPad_2").GetComponent<Image>().enabled = false;
		GameObject.Find("JoyPad_2_BG").GetComponent<Image>().enabled = false;



		GameObject.Find("Video_4").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("End_Video").GetComponent<VideoPlayer>().Play();
		TempSave.TLoad();
		TempSave.SSave(StageData.Graphics,StageData.Slider1,0,0);
		TempSave.TLoad();
		SA.FinalAud.volume = StageData.Slider1;
		SA.FinalMusic();
		Finished = 1;
		DestroyFinal = 1;
		Debug.Log("Game Completed");
	}

	/// <summary>
	/// Stops the credits and saves game sound 0.7 and Slider3 0.8 before quitting. Application.Quit
	/// has no effect in the editor.
	/// </summary>
	public void GameoverQuit()
	{
		GameObject.Find("End_Video").GetComponent<VideoPlayer>().Stop();
		TempSave.SSave(StageData.Graphics,StageData.Slider1,0.7f,0.8f);
		Debug.Log("Game Quit");
		TempSave.TLoad();
		Application.Quit();

	}

	/// <summary>
	/// Button version of the intro-stage B toggle in LateUpdate.
	/// </summary>
	public void checkVid2()
	{
		VideoPlayer VPP = GameObject.Find("Seq_Story_2").GetComponent<VideoPlayer>();
				if(VPP.isPlaying)
				{
					PauseVideo2(0);
				}
				else
				{
					PauseVideo2(1);
				}
	}

	/// <summary>
	/// 0 pauses Seq_Story_2 and shows Resume_Vid, and 1 plays it and shows Pause. Any other value
	/// does nothing.
	/// </summary>
	public void PauseVideo2(int s)
	{
		if(s == 0)
		{
			GameObject.Find("Skip_Tuts_9").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite>("Resume_Vid");
			GameObject.Find("Seq_Story_2").GetComponent<VideoPlayer>().Pause();
		}
		else if(s == 1)
		{
			GameObject.Find("Skip_Tuts_9").GetComponent<Button>().image.overrideSprite = Resources.Load<Sprite>("Pause");
			GameObject.Find("Seq_Story_2").GetComponent<VideoPlayer>().Play();
		}
		
	}



	/// <summary>
	/// Opens the buy panel with Purchase_1 selected for controller navigation, and freezes time.
	/// When the full game is owned, the Descip3 text is hidden.
	/// </summary>
	public void purchaseshow()
	{
		EventSystem.current.SetSelectedGameObject(GameObject.Find("Purchase_1"));
		purchaseFlag = false;
		
		PauseCanvas.enabled = false;
		WinCanvas.enabled = false;
		LoseCanvas.enabled = false;
		HintCanvas.enabled = false;
		IntroCanvas.enabled = false;
		VillainCanvas.enabled = false;
		BuyCanvas.enabled = true;

		if(PlayerProfile.fullgame)
		{
		 	GameObject.Find("Descip3").GetComponent<Text>().enabled = false;
		}

		GameObject.Find("Right_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Left_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Down_Dir").GetComponent<Image>().enabled = false;
		GameObject.Find("Up_Dir").GetComponent<Image>().enabled = false;

		GameObject.Find("JoyPad_2").GetComponent<Image>().enabled = false;
		GameObject.Find("JoyPad_2_BG").GetComponent<Image>().enabled = false;

		Time.timeScale = 0f;

		blurbg();
	}
	
	/// <summary>
	/// Object names are built from the index. For example, a = 4 addresses IntAccess_4_Img,
	/// IntAccess_4_Txt and IntAccess_4_Btn. The button's Button and Image components are both
	/// turned off.
	/// </summary>
	public void HideError3(int a)
				{
					GameObject.Find("IntAccess_"+ a +"_Img").GetComponent<Image>().enabled = false;
					GameObject.Find("IntAccess_"+ a +"_Txt").GetComponent<Text>().enabled = false;
					GameObject.Find("IntAccess_"+ a +"_Btn").GetComponent<Button>().enabled = false;
					GameObject.Find("IntAccess_"+ a +"_Btn").GetComponent<Image>().enabled = false;
				}

				/// <summary>
				/// Reverse of HideError3 for the same four components.
				/// </summary>
				public void ShowError3(int a)
				{
					GameObject.Find("IntAccess_"+ a +"_Img").GetComponent<Image>().enabled = true;
					GameObject.Find("IntAccess_"+ a +"_Txt").GetComponent<Text>().enabled = true;
					GameObject.Find("IntAccess_"+ a +"_Btn").GetComponent<Button>().enabled = true;
					GameObject.Find("IntAccess_"+ a +"_Btn").GetComponent<Image>().enabled = true;
				}
			


		//BuyOption

		public void BuyPack1Btn()
		{
		// Forwards each pack button to the IAPManager singleton. The PlayerProfile flags checked
		// in Update then disable owned packs.
		IAPManager.Instance.BuyPack1();
		}	

		public void BuyPack2Btn()
		{
		IAPManager.Instance.BuyPack2();
		}	

		public void BuyPack3Btn()
		{
		IAPManager.Instance.BuyPack3();
		}

		public void BuyPack4Btn()
		{
		IAPManager.Instance.BuyPack4();
		}

		public void BuyPack5Btn()
		{
		IAPManager.Instance.BuyPack5();
		}

		public void BuyPack6Btn()
		{
		IAPManager.Instance.BuyPack6();
		}	
		public void BuyPack7Btn()
		{
		IAPManager.Instance.BuyPack7();
		}

		/// <summary>
		/// Bound to GetCoin, which LateUpdate leaves interactable only after the one-hour cooldown.
		/// </summary>
		public void GetCoinCall()
		{
			StartCoroutine(ShowAdCoin());
			
		}

		public void GetLifeCall()
		{
			StartCoroutine(ShowAdLife());
			
		}

		/// <summary>
		/// WaitForSecondsRealtime still elapses while timeScale is 0. The loop then polls IsReady
		/// once per frame until an ad is ready. After Show, HUD taps are blocked and time is frozen
		/// until HandleAdGame runs.
		/// </summary>
		public IEnumerator ShowAdGame() 
		{
			Advertisement.Initialize ("YOUR_ADS_GAME_ID", true);
			yield return new WaitForSecondsRealtime(1f);
			while (!Advertisement.IsReady()) {
				yield return null;
			}
			Advertisement.Show("video", new ShowOptions { resultCallback = HandleAdGame });
			GameObject.Find("Canvas_5x5").GetComponent<GraphicRaycaster>().enabled = false;
			
			Time.timeScale = 0f;
		}

		/// <summary>
		/// Every result restores the HUD raycaster and timeScale, so a failed or skipped ad does
		/// not leave the maze frozen.
		/// </summary>
		public void HandleAdGame(ShowResult result) 
		{
			switch(result) {
				case ShowResult.Failed:
					Debug.Log("Internet Error");
					GameObject.Find("Canvas_5x5").GetComponent<GraphicRaycaster>().enabled = true;
					Time.timeScale = 1f;
					break;
				case ShowResult.Skipped:
					Debug.Log("Played Skipped");
					GameObject.Find("Canvas_5x5").GetComponent<GraphicRaycaster>().enabled = true;
					Time.timeScale = 1f;
					break;
				case ShowResult.Finished:
					Debug.Log("Ad Done");
					GameObject.Find("Canvas_5x5").GetComponent<GraphicRaycaster>().enabled = true;
					Time.timeScale = 1f;
					break;
			}
		}

		/// <summary>
		/// Rewarded coin flow. The reward, the cooldown stamp and the popup are only given on
		/// ShowResult.Finished. A skipped or failed ad only hides the overlay and restores input
		/// and time.
		/// </summary>
		public IEnumerator ShowAdCoin() 
		{
			Advertisement.Initialize ("YOUR_ADS_GAME_ID", true);
			yield return new WaitForSecondsRealtime(1f);
			while (!Advertisement.IsReady()) {
				yield return null;
			}
			// AdHolder covers the screen while the rewarded ad plays. The callback or ShowOneCoin
			// hides it.
			GameObject.Find("AdHolder").GetComponent<Image>().enabled = true;
			Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = HandleAdCoin });
			GameObject.Find("Canvas_5x5").GetComponent<GraphicRaycaster>().enabled = false;
			
			Time.timeScale = 0f;
		}

		public void HandleAdCoin(ShowResult result) 
		{
			switch(result) {
				case ShowResult.Failed:
					Debug.Log("Internet Error");
					GameObject.Find("AdHolder").GetComponent<Image>().enabled = false;
					Time.timeScale = 1f;
					GameObject.Find("Canvas_5x5").GetComponent<GraphicRaycaster>().enabled = true;
					break;
				case ShowResult.Skipped:
					Debug.Log("Played Skipped");
					GameObject.Find("AdHolder").GetComponent<Image>().enabled = false;
					Time.timeScale = 1f;
					GameObject.Find("Canvas_5x5").GetComponent<GraphicRaycaster>().enabled = true;
					break;
				case ShowResult.Finished:
					Debug.Log("Ad Done");
					// Stamps DateTime.Now as the first argument, the one the GetCoin cooldown
					// reads through SaveTime1, and keeps SaveTime2.
					Score.SaveTheTime(System.DateTime.Now,PlayerProfile.SaveTime2);

					Score.Player_Save(PlayerProfile.Sequence_Data,PlayerProfile.Block_Data,PlayerProfile.Life_Data,PlayerProfile.Cards_Data+1);
                               
                    // The popup starts before timeScale returns to 1. Its scaled WaitForSeconds(3)
                    // only advances after this callback restores time.
                    StartCoroutine(ShowOneCoin());	
                    Time.timeScale = 1f;
					GameObject.Find("Canvas_5x5").GetComponent<GraphicRaycaster>().enabled = true;
					break;
			}
		}

		public IEnumerator ShowAdLife() 
		{
			Advertisement.Initialize ("YOUR_ADS_GAME_ID", true);
			yield return new WaitForSecondsRealtime(1f);
			while (!Advertisement.IsReady()) {
				yield return null;
			}
            GameObject.Find("AdHolder").GetComponent<Image>().enabled = true;
			Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = HandleAdLife });
			GameObject.Find("Canvas_5x5").GetComponent<GraphicRaycaster>().enabled = false;

			Time.timeScale = 0f;
		}

		/// <summary>
		/// Same flow as HandleAdCoin, but it grants a life.
		/// </summary>
		public void HandleAdLife(ShowResult result) 
		{
			switch(result) {
				case ShowResult.Failed:
					Debug.Log("Internet Error");
					GameObject.Find("AdHolder").GetComponent<Image>().enabled = false;
					GameObject.Find("Canvas_5x5").GetComponent<GraphicRaycaster>().enabled = true;
					Time.timeScale = 1f;
					break;
				case ShowResult.Skipped:
					Debug.Log("Played Skipped");
					GameObject.Find("AdHolder").GetComponent<Image>().enabled = false;
					GameObject.Find("Canvas_5x5").GetComponent<GraphicRaycaster>().enabled = true;
					Time.timeScale = 1f;
					break;
				case ShowResult.Finished:
					Debug.Log("Ad Done");
					// Keeps SaveTime1 and stamps Now into the second argument, which the GetLife
					// cooldown reads through SaveTime2.
					Score.SaveTheTime(PlayerProfile.SaveTime1,System.DateTime.Now);

					Score.Player_Save(PlayerProfile.Sequence_Data,PlayerProfile.Block_Data,PlayerProfile.Life_Data+1,PlayerProfile.Cards_Data);
                    StartCoroutine(ShowOneLife());	
                    GameObject.Find("Canvas_5x5").GetComponent<GraphicRaycaster>().enabled = true;
					Time.timeScale = 1f;
					break;
			}
		}


		/// <summary>
		/// Three-second coin popup with its sound. It uses a local SmallAudio lookup of the same
		/// object as the SA field, then hides the popup and removes the blur.
		/// </summary>
		private IEnumerator ShowOneCoin()
		{
			GameObject.Find("CoinAch").GetComponent<Image>().enabled = true;
			GameObject.Find("AdHolder").GetComponent<Image>().enabled = false;
			blurbg();
				SmallAudio SA = GameObject.Find("WinLoseLifeCoin").GetComponent<SmallAudio>();
		SA.GameCoinMusic();
			yield return new WaitForSeconds(3);
			GameObject.Find("CoinAch").GetComponent<Image>().enabled = false;	
			unblurbg();	
		}

		private IEnumerator ShowOneLife()
		{
			GameObject.Find("LifeAch").GetComponent<Image>().enabled = true;
			GameObject.Find("AdHolder").GetComponent<Image>().enabled = false;
			blurbg();
				SmallAudio SA = GameObject.Find("WinLoseLifeCoin").GetComponent<SmallAudio>();
		SA.GameLifeMusic();
			yield return new WaitForSeconds(3);
			GameObject.Find("LifeAch").GetComponent<Image>().enabled = false;	
			unblurbg();	
		}

		/// <summary>
		/// loopPointReached handler for Seq_Story_1, subscribed in Start.
		/// </summary>
		void CheckOver1(VideoPlayer vp) {
      		StopAnimSelection();
  		}

  		/// <summary>
  		/// loopPointReached handler for Seq_Story_2. It moves to the villain stage as a Y press
  		/// would.
  		/// </summary>
  		void CheckOver2(VideoPlayer vp) {
      		StopAnim_2();
  		}
	
}
