/*
 * When a collider tagged Player enters, plays the life sound, saves the profile with one more
 * life, shows the confload_6 confirmation and destroys this pickup.
 */
using UnityEngine;
using System.Collections; //Must include for IEnumerator
using UnityEngine.SceneManagement;

public class Life : MonoBehaviour
{


    void OnTriggerEnter(Collider Other)
    {
        SmallAudio SA = GameObject.Find("WinLoseLifeCoin").GetComponent<SmallAudio>();
        if (Other.tag == "Player")
        {
            SA.GameLifeMusic();
            Score.Player_Load();
            // Passes the other three profile values back unchanged and the life value plus one,
            // with a load on each side of the save.
            Score.Player_Save(PlayerProfile.Sequence_Data, PlayerProfile.Block_Data, PlayerProfile.Life_Data + 1, PlayerProfile.Cards_Data);
            Score.Player_Load();
            confload_6 CFL = GameObject.Find("Conf_Life").GetComponent < confload_6>();
            CFL.Conf_on_6();
            Destroy(gameObject);
        }
    }

}
