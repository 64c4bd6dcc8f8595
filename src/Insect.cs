/*
 * A hazard that ends the round on contact without pausing time. At start it assigns its animator
 * controller from Resources. A player who touches it gets the game-over flags, a losing message on
 * MakeCount.T2 and a green tint over the named character meshes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Insect : MonoBehaviour {

    public GameObject G4;
    MakeCount MK;
    Animator anim1;
    Primary Prime;
    GameObject G6;

     void Start () {
        G4 = GameObject.FindGameObjectWithTag("Blocks");
        MK = G4.GetComponent<MakeCount>();
        GameObject player = GameObject.Find("ThePlayer");
        anim1 = player.GetComponent<Animator>();
        Prime = player.GetComponent<Primary>();
        // Resources.Load takes a path under a Resources folder without extension.
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Insect_Controller");
	}
	
	void Update () {
	}

    void OnTriggerEnter (Collider Hero) {
        if (Hero.tag == "Player")
        {
            MK.GameOver = -1;
            MK.T2.text = "Answer : You Lose";
            anim1.SetInteger("IsWalk", 5);
            Prime.GameComplete = 1;
            // Reading .materials gives each renderer its own material copies, so the tint does not
            // change shared assets. Eyes and Body each need at least two materials.
            GameObject.Find("Dress").GetComponent<SkinnedMeshRenderer>().materials[0].color = new Color32(117, 191, 0, 255);
            GameObject.Find("Hair").GetComponent<SkinnedMeshRenderer>().materials[0].color = new Color32(117, 191, 0, 255);
            GameObject.Find("Eyes").GetComponent<SkinnedMeshRenderer>().materials[0].color = new Color32(117, 191, 0, 255);
            GameObject.Find("Eyes").GetComponent<SkinnedMeshRenderer>().materials[1].color = new Color32(117, 191, 0, 255);
            GameObject.Find("Body").GetComponent<SkinnedMeshRenderer>().materials[0].color = new Color32(117, 191, 0, 255);
            GameObject.Find("Body").GetComponent<SkinnedMeshRenderer>().materials[1].color = new Color32(117, 191, 0, 255);
        }
    }

    void OnTriggerStay (Collider Hero) {
        // Reapplies the flags and the message on every stay step, but not the tint.
        if (Hero.tag == "Player")
        {
            MK.GameOver = -1;
            MK.T2.text = "Answer : You Lose";
            anim1.SetInteger("IsWalk", 5);
            Prime.GameComplete = 1;
        }
    }

    void OnTriggerExit (Collider Hero) {
    }

}
