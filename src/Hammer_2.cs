/*
 * A fixed hammer hit area. Touching it sets MakeCount.GameOver to -1, stops scaled time and, 0.1
 * real seconds later, shows the retry screen with the hammer image. It leaves the player's
 * animator and Primary untouched.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hammer_2 : MonoBehaviour {

    public float timeSet_Hammer;
    public float Inter_Hammer;
    public float Outer_Hammer;
    public GameObject G3;
    MakeCount MK;

	void Start () {
        timeSet_Hammer = 0.0f;
        Inter_Hammer = 3.0f ;
        Outer_Hammer = 1.0f;
        G3 = GameObject.FindGameObjectWithTag("Blocks");
        MK = G3.GetComponent<MakeCount>();
	}
	
	void Update () {

	}

    void OnTriggerEnter (Collider Hero) {
        if (Hero.tag == "Player")
        {
            MK.GameOver = -1;
            Time.timeScale = 0;
            StartCoroutine(Hammer2Define());
        }
    }

    void OnTriggerStay (Collider Hero) {
    }

    void OnTriggerExit (Collider Hero) {
    }

    IEnumerator Hammer2Define() {
        // A real-time wait, because timeScale is already 0 when this coroutine starts.
        yield return new WaitForSecondsRealtime(0.1f);
        GameObject Game_GO = GameObject.Find("UI_Handler");
        UI_Game Game = Game_GO.GetComponent<UI_Game>();
        Image fail = GameObject.Find("Failed_Reason").GetComponent<Image>();
        fail.overrideSprite = Resources.Load<Sprite>("Retry/Hammer");
        Game.RetryCmd();
    }
}
