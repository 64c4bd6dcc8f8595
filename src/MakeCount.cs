/*
 * Each maze block keeps the route in the shared Primary arrays as colliders pass over it. Start
 * gives the block a base colour for the Primary.thinkGet theme and caches the Steps text. Entering
 * an unvisited ordinary block appends its name to BlockStore, raises StepCount and shows it, and
 * every entry, repeats included, is also logged in BlockStore_Border. Re-entering the
 * second-to-last block pops the last one and restores its colour. A Destiny block chooses between
 * UI_Game.ToWin and RetryCmd. An UnBlock block snaps the player back onto the last logged block.
 */
using UnityEngine;
using UnityEngine.UI;

public class MakeCount : MonoBehaviour {


	private int NonRepeat;
	/// <summary>
	/// Set to 1 during one entry when this block's name is already in BlockStore, and reset at the
	/// start of each entry.
	/// </summary>
	private int Non_Repeat;
	/// <summary>
	/// Cleared when this block is re-entered while on the route; nothing in this class sets it back
	/// to true after Start.
	/// </summary>
	public bool shouldmove;
	public Text T1;
	public Text T2;
	public Text T3;
	public Text T4;
	public Text T5;
	public Text T6;
	public Text T7;
	public Text T8;
	/// <summary>
	/// Filled in Start by name lookups, which replace any inspector values; F1, F5 and F6 all find
	/// Steps, and only T1 is written here.
	/// </summary>
	public GameObject F1;
	public GameObject F2;
	public GameObject F3;
	public GameObject F4;
	public GameObject F5;
	public GameObject F6;
	public GameObject F7;
	public GameObject F8;
	/// <summary>
	/// Holds 0 normally; Lighting sets -1 when the player is zapped, which sends a later Destiny
	/// entry to RetryCmd.
	/// </summary>
	public int GameOver;
	private GameObject Coloring;
	private Primary Coll;
    private UI_Game Game;
    private GameObject Game_GO;
    private GameObject snapBlock;

    // Use this for initialization
    void Start () {
        Game_GO = GameObject.Find("UI_Handler");
        Game = Game_GO.GetComponent<UI_Game>();
        NonRepeat = 0;
		Non_Repeat = 0;
		shouldmove = true;
		GameObject player = GameObject.Find ("ThePlayer");
		Coll = player.GetComponent<Primary>();
		// Base colour for the theme, set again when a block leaves the route or a villain leaves a
		// block off the route; an unmatched theme leaves the material as it is.
		if (Coll.thinkGet == "CheeseNuts") {gameObject.GetComponent<Renderer>().material.color = new Color32 (212, 127, 44, 255);}
		else if (Coll.thinkGet == "PanCake") {gameObject.GetComponent<Renderer>().material.color = new Color32 (98, 111, 135, 255);}
		else if (Coll.thinkGet == "PastaVarieties") {gameObject.GetComponent<Renderer>().material.color = new Color32 (223, 96, 5, 255);}
		else if (Coll.thinkGet == "FireWorks") {gameObject.GetComponent<Renderer>().material.color = new Color32 (97, 129, 48, 255);}
		else if (Coll.thinkGet == "Telegram") {gameObject.GetComponent<Renderer>().material.color = new Color32 (114, 59, 52, 255);}
		else if (Coll.thinkGet == "Forest") {gameObject.GetComponent<Renderer>().material.color = new Color32 (136, 135, 144, 255);}
		else if (Coll.thinkGet == "Internet") {gameObject.GetComponent<Renderer>().material.color = new Color32 (120, 120, 120, 255);}
		else if (Coll.thinkGet == "Clockwise") {gameObject.GetComponent<Renderer>().material.color = new Color32 (36, 103, 112, 255);}
		F1 = GameObject.Find ("Steps");
		F2 = GameObject.Find ("TimePlayed");
		F3 = GameObject.Find ("Card");
		F4 = GameObject.Find ("Life");
		F5 = GameObject.Find ("Steps");
		F6 = GameObject.Find ("Steps");
		F7 = GameObject.Find ("Card_Display");
		F8 = GameObject.Find ("Life_Display");
		T1 = F1.GetComponent<Text>();
		T2 = F2.GetComponent<Text>();
		T3 = F3.GetComponent<Text>();
		T4 = F4.GetComponent<Text>();
		T5 = F5.GetComponent<Text>();
		T6 = F6.GetComponent<Text>();
		T7 = F7.GetComponent<Text>();
		T8 = F8.GetComponent<Text>();
		GameOver = 0;
	}


		void LateUpdate()
	{

	}



	void OnTriggerEnter(Collider other){
		Non_Repeat = 0;

		GameObject player = GameObject.Find ("ThePlayer");
		// The route logic below excludes only the two villain tags, so it does not require the
		// Player tag.
		string Who = other.tag;
		Primary col = player.GetComponent<Primary>();
		string PATH = gameObject.tag;
			// Villains tint the block whatever its type; OnTriggerStay and OnTriggerExit later
			// override this for blocks on the route.
			if (Who == "Villain") {gameObject.GetComponent<Renderer>().material.color = new Color32 (32, 89, 255, 255);} 
			if (Who == "Villain_2") {gameObject.GetComponent<Renderer>().material.color = new Color32 (167, 61, 13, 255);} 
			
			if (NonRepeat < 1) {
			if (gameObject.tag != "Destiny" && PATH != "UnBlock" && Who != "Villain" && Who != "Villain_2") 
		{
			// Visited colour for the theme, marking the block as part of the route.
			if (Coll.thinkGet == "CheeseNuts") {GetComponent<Renderer>().material.color = new Color32 (255, 222, 123, 11);}
			else if (Coll.thinkGet == "PanCake") {GetComponent<Renderer>().material.color = new Color32 (188, 208, 244, 255);}
			else if (Coll.thinkGet == "PastaVarieties") {GetComponent<Renderer>().material.color = new Color32 (255, 174, 116, 255);}
			else if (Coll.thinkGet == "FireWorks") {GetComponent<Renderer>().material.color = new Color32 (49, 81, 0, 255);}
			else if (Coll.thinkGet == "Telegram") {GetComponent<Renderer>().material.color = new Color32 (236, 133, 120, 255);}
			else if (Coll.thinkGet == "Forest") {GetComponent<Renderer>().material.color = new Color32 (49, 48, 62, 255);}
			else if (Coll.thinkGet == "Internet") {GetComponent<Renderer>().material.color = new Color32 (96, 62, 62, 255);}
			else if (Coll.thinkGet == "Clockwise") {GetComponent<Renderer>().material.color = new Color32 (63, 178, 195, 255);}
			// On an empty route the block becomes entry 0 with no duplicate check.
			if (col.BlockStoreCount == 0) 
			{col.BlockStore [col.BlockStoreCount] = gameObject.name; //Assigming the block name in to memory

				col.BlockStoreCount = col.BlockStoreCount + 1;
				col.StepCount ++;
				T1.text = ""+ col.StepCount;
				col.BlockStore_Border [col.BlockStoreCount_Border] = gameObject.name; //Assigming the block name in to memory
					col.BlockStoreCount_Border ++;
			}
			else if (col.BlockStoreCount > 0) 
			{
				// Scans up to and including index BlockStoreCount, the next free slot. Example:
				// with route A, B, C and count 3, entering B sets Non_Repeat to 1 and shouldmove
				// to false, so the route keeps its length.
				for (int p = 0; p <= col.BlockStoreCount; p++) 
				{ if (gameObject.name == col.BlockStore [p]) 
					{Non_Repeat = 1; shouldmove = false;}}
			if(Non_Repeat == 0){ col.BlockStore [col.BlockStoreCount] = gameObject.name; //Assigming the block name in to memory
					col.BlockStoreCount = col.BlockStoreCount + 1;
					col.StepCount ++;
					T1.text = ""+ col.StepCount;
				col.BlockStore_Border [col.BlockStoreCount_Border] = gameObject.name; //Assigming the block name in to memory
					col.BlockStoreCount_Border ++;
					}
			// A repeat still goes into BlockStore_Border, so that log holds every block entered,
			// in order.
			if (Non_Repeat == 1) 
				{
					col.BlockStore_Border [col.BlockStoreCount_Border] = gameObject.name; //Assigming the block name in to memory
					col.BlockStoreCount_Border++;
				}
			}
		}
		else if(gameObject.tag == "Destiny"  && PATH != "UnBlock" && Who != "Villain" && Who != "Villain_2" )
		{
			// Winning needs the route length to equal Primary.final exactly with GameOver at 0;
			// any other arrival calls RetryCmd.
			if (col.StepCount == col.final && GameOver == 0) 
			{
					Game.ToWin();
			} else {
						Game.RetryCmd();}
			if(GameOver == -1){Game.RetryCmd();}
		}
	}

		// Backtracking runs after the append step, so a re-entered block has already been found as
		// a repeat. Example: with route A, B, C and count 3, entering B matches index 1. C gets
		// its base colour back, count drops to 2, StepCount drops by one, and B is logged in
		// BlockStore_Border a second time.
		if (col.BlockStoreCount > 1 && PATH!= "UnBlock" && Who != "Villain" && Who != "Villain_2" && gameObject.name == col.BlockStore [col.BlockStoreCount - 2]) {
			GameObject lastBlock = GameObject.Find(col.BlockStore [col.BlockStoreCount - 1]);
				if (Coll.thinkGet == "CheeseNuts") {lastBlock.GetComponent<Renderer>().material.color = new Color32 (212, 127, 44, 255);}
				else if (Coll.thinkGet == "PanCake") {lastBlock.GetComponent<Renderer>().material.color = new Color32 (98, 111, 135, 255);}
				else if (Coll.thinkGet == "PastaVarieties") {lastBlock.GetComponent<Renderer>().material.color = new Color32 (223, 96, 5, 255);}
				else if (Coll.thinkGet == "FireWorks") {lastBlock.GetComponent<Renderer>().material.color = new Color32 (97, 129, 48, 255);}
				else if (Coll.thinkGet == "Telegram") {lastBlock.GetComponent<Renderer>().material.color = new Color32 (114, 59, 52, 255);}
				else if (Coll.thinkGet == "Forest") {lastBlock.GetComponent<Renderer>().material.color = new Color32 (136, 135, 144, 255);}
				else if (Coll.thinkGet == "Internet") {lastBlock.GetComponent<Renderer>().material.color = new Color32 (120, 120, 120, 255);}
				else if (Coll.thinkGet == "Clockwise") {lastBlock.GetComponent<Renderer>().material.color = new Color32 (36, 103, 112, 255);}
			// The freed slot holds the string Null until the next new block overwrites it.
			col.BlockStore [col.BlockStoreCount - 1] = "Null"; //Assigming the block name in to memory
			col.BlockStoreCount = col.BlockStoreCount - 1;
			NonRepeat = 0;
			col.StepCount --;
			T1.text = ""+ col.StepCount;
			col.BlockStore_Border [col.BlockStoreCount_Border] = gameObject.name; //Assigming the block name in to memory
			col.BlockStoreCount_Border ++;
		}
		Vector3 Ang = col.transform.eulerAngles;
		string UNBLOCK = gameObject.tag;

		// UnBlock blocks are never logged, so the last BlockStore_Border entry is an earlier
		// block. The player moves to its x and z and keeps its height. At least one logged entry
		// is needed.
		if (UNBLOCK == "UnBlock" && Who != "Villain" && Who != "Villain_2") {
			snapBlock = GameObject.Find (col.BlockStore_Border[col.BlockStoreCount_Border - 1]); 
			col.transform.position = new Vector3 (snapBlock.transform.position.x,col.transform.position.y,snapBlock.transform.position.z);
			}

		
	}

	/// <summary>
	/// Any collider leaving resets Primary.ColDetect to None. A villain leaving restores the
	/// visited colour on route blocks and the base colour elsewhere.
	/// </summary>
	void OnTriggerExit(Collider other)
	{

		GameObject player = GameObject.Find ("ThePlayer");
		Primary col = player.GetComponent<Primary>();
		col.ColDetect = "None";
		int BreakOut = 0;
		string Who = other.tag;


		if (Who == "Villain" || Who == "Villain_2" ) 
		{
			for (int p = 0; p < col.BlockStoreCount; p++)
			{
				if (gameObject.name == col.BlockStore [p]) {BreakOut = 1;}
			}
				if (BreakOut == 1) {
				if (Coll.thinkGet == "CheeseNuts") {GetComponent<Renderer>().material.color = new Color32 (255, 222, 123, 11);}
				else if (Coll.thinkGet == "PanCake") {GetComponent<Renderer>().material.color = new Color32 (188, 208, 244, 255);}
				else if (Coll.thinkGet == "PastaVarieties") {GetComponent<Renderer>().material.color = new Color32 (255, 174, 116, 255);}
				else if (Coll.thinkGet == "FireWorks") {GetComponent<Renderer>().material.color = new Color32 (49, 81, 0, 255);}
				else if (Coll.thinkGet == "Telegram") {GetComponent<Renderer>().material.color = new Color32 (236, 133, 120, 255);}
				else if (Coll.thinkGet == "Forest") {GetComponent<Renderer>().material.color = new Color32 (49, 48, 62, 255);}
				else if (Coll.thinkGet == "Internet") {GetComponent<Renderer>().material.color = new Color32 (96, 62, 62, 255);}
				else if (Coll.thinkGet == "Clockwise") {GetComponent<Renderer>().material.color = new Color32 (63, 178, 195, 255);}
			} else {
				if (Coll.thinkGet == "CheeseNuts") {GetComponent<Renderer>().material.color = new Color32 (212, 127, 44, 255);}
				else if (Coll.thinkGet == "PanCake") {GetComponent<Renderer>().material.color = new Color32 (98, 111, 135, 255);}
				else if (Coll.thinkGet == "PastaVarieties") {GetComponent<Renderer>().material.color = new Color32 (223, 96, 5, 255);}
				else if (Coll.thinkGet == "FireWorks") {GetComponent<Renderer>().material.color = new Color32 (97, 129, 48, 255);}
				else if (Coll.thinkGet == "Telegram") {GetComponent<Renderer>().material.color = new Color32 (114, 59, 52, 255);}
				else if (Coll.thinkGet == "Forest") {GetComponent<Renderer>().material.color = new Color32 (136, 135, 144, 255);}
				else if (Coll.thinkGet == "Internet") {GetComponent<Renderer>().material.color = new Color32 (120, 120, 120, 255);}
				else if (Coll.thinkGet == "Clockwise") {GetComponent<Renderer>().material.color = new Color32 (36, 103, 112, 255);}
			}
		}
				}

	/// <summary>
	/// While a villain stays inside, each physics step holds route blocks at their visited colour
	/// and other blocks at that villain's tint.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		
		GameObject player = GameObject.Find ("ThePlayer");
		Primary col = player.GetComponent<Primary>();
		int BreakOut = 0;
		string Who = other.tag;
		if (Who == "Villain" || Who == "Villain_2" ) 
		{
			for (int p = 0; p < col.BlockStoreCount; p++)
			{
				if (gameObject.name == col.BlockStore [p]) {BreakOut = 1; }
			}
			if (BreakOut == 1) {
				if (Coll.thinkGet == "CheeseNuts") {GetComponent<Renderer>().material.color = new Color32 (255, 222, 123, 11);}
				else if (Coll.thinkGet == "PanCake") {GetComponent<Renderer>().material.color = new Color32 (188, 208, 244, 255);}
				else if (Coll.thinkGet == "PastaVarieties") {GetComponent<Renderer>().material.color = new Color32 (255, 174, 116, 255);}
				else if (Coll.thinkGet == "FireWorks") {GetComponent<Renderer>().material.color = new Color32 (49, 81, 0, 255);}
				else if (Coll.thinkGet == "Telegram") {GetComponent<Renderer>().material.color = new Color32 (236, 133, 120, 255);}
				else if (Coll.thinkGet == "Forest") {GetComponent<Renderer>().material.color = new Color32 (49, 48, 62, 255);}
				else if (Coll.thinkGet == "Internet") {GetComponent<Renderer>().material.color = new Color32 (96, 62, 62, 255);}
				else if (Coll.thinkGet == "Clockwise") {GetComponent<Renderer>().material.color = new Color32 (63, 178, 195, 255);}
			} else { 	
				if (Who == "Villain") {gameObject.GetComponent<Renderer>().material.color = new Color32 (32, 89, 255, 255);} 
				if (Who == "Villain_2") {gameObject.GetComponent<Renderer>().material.color = new Color32 (167, 61, 13, 255);}}
			}
		}
	}
