using UnityEngine;

/// <summary>
/// One-shot sounds for a coin, a life, a loss and a win on the game-sound source, and the ending
/// track on its own source.
/// </summary>
public class SmallAudio : MonoBehaviour
{
    public AudioSource Small_Src;
    public AudioSource FinalAud;
    public AudioClip Coin_Clip;
    public AudioClip Life_Clip;
    public AudioClip Lost_Clip;
    public AudioClip Win_Clip;

    // Each clip plays once at the game-sound level.
    public void GameCoinMusic()
    {
        Small_Src.PlayOneShot(Coin_Clip, StageData.Slider2);
    }

    public void GameLifeMusic()
    {
        Small_Src.PlayOneShot(Life_Clip, StageData.Slider2);
    }

    public void GameLostMusic()
    {
        Small_Src.PlayOneShot(Lost_Clip, StageData.Slider2);
    }

    public void GameWinMusic()
    {
        Small_Src.PlayOneShot(Win_Clip, StageData.Slider2);
    }

    /// <summary>
    /// Plays at whatever volume the caller gave FinalAud first.
    /// </summary>
    public void FinalMusic()
    {
        FinalAud.Play();
    }
}
