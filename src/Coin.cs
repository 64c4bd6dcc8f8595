/*
 * When a Player touches the coin, it plays the coin sound, adds one to PlayerProfile.Cards_Data
 * through a load-save-load round trip, starts the confload_5 animation and destroys the coin.
 */
using UnityEngine;

public class Coin : MonoBehaviour
{
    public Coin()
    {
    } 

    void OnTriggerEnter(Collider Other)
    {
        SmallAudio S = GameObject.Find("WinLoseLifeCoin").GetComponent<SmallAudio>();
        if(Other.tag== "Player")
        {
            S.GameCoinMusic();
            Score.Player_Load();
            Score.Player_Save(PlayerProfile.Sequence_Data, PlayerProfile.Block_Data, PlayerProfile.Life_Data, PlayerProfile.Cards_Data + 1);
            Score.Player_Load();
            confload_5 Con = GameObject.Find("Conf_Coin").GetComponent<confload_5>();
            Con.Conf_on_5();
            Destroy(this.gameObject);           
        }
    }
}
