/*
 * Drives a screen of ten achievement images. Start sets every image to its "_2" sprite from
 * Resources/Achieve, calls TempSave.SLoad and applies the stored slider values to the two audio
 * sources. Each frame, Update reloads the counters through Score.Ach_Load and gives each image its
 * "_1" or "_2" sprite, depending on whether the matching PlayerProfile counter is above zero.
 * Pressing B or Escape plays a short UI sound and loads the Title scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AchieveBoard : MonoBehaviour
{
   /// <summary>
   /// S3 gets StageData.Slider1 as its volume and S4 gets Slider2; S4 also plays the exit sound.
   /// </summary>
   public AudioSource S3; 
   public AudioSource S4;
   
   /// <summary>
   /// Start replaces this with S4's clip, so any inspector assignment is lost at runtime.
   /// </summary>
   public AudioClip UI_Clip3;

    void Start()
    {
        // These "_2" sprites show only until the first Update, which picks each sprite from the
        // loaded counters.
        GameObject.Find("Image_1").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A1_2");
        GameObject.Find("Image_2").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A2_2");
        GameObject.Find("Image_3").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A3_2");
        GameObject.Find("Image_4").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A4_2");
        GameObject.Find("Image_5").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A5_2");
        GameObject.Find("Image_6").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A6_2");
        GameObject.Find("Image_7").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A7_2");
        GameObject.Find("Image_8").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A8_2");
        GameObject.Find("Image_9").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A9_2");
        GameObject.Find("Image_10").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A10_2");

        // SLoad runs before the slider values are read on the next lines.
        TempSave.SLoad();
        S3.volume = StageData.Slider1; 
        S4.volume = StageData.Slider2;
        UI_Clip3 = S4.clip;

    }

    void Update()
    {
        // Nothing returns after Exitframe2, so the rest of this Update, including the sprite
        // refresh, still runs in the same frame.
        if(InputManager.Bpress() || Input.GetKeyDown(KeyCode.Escape))
        {  
            Exitframe2();
        }
      // Counters are reloaded every frame, so the board follows any change to PlayerProfile.ach1
      // to ach10 while the screen is open.
      Score.Ach_Load();

        // All ten blocks follow this pattern: a counter above zero (e.g. ach1 = 3) picks "A1_1",
        // while zero or a negative value picks "A1_2".
        if(PlayerProfile.ach1>0)
        {
            GameObject.Find("Image_1").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A1_1");
        }
        else
        {
            GameObject.Find("Image_1").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A1_2");
        }
        if(PlayerProfile.ach2>0)
        {
            GameObject.Find("Image_2").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A2_1");
        }
        else
        {
            GameObject.Find("Image_2").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A2_2");
        }
        if(PlayerProfile.ach3>0)
        {
            GameObject.Find("Image_3").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A3_1");
        }
        else
        {
            GameObject.Find("Image_3").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A3_2");
        }
        if(PlayerProfile.ach4>0)
        {
            GameObject.Find("Image_4").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A4_1");
        }
        else
        {
            GameObject.Find("Image_4").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A4_2");
        }
        if(PlayerProfile.ach5>0)
        {
            GameObject.Find("Image_5").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A5_1");
        }
        else
        {
            GameObject.Find("Image_5").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A5_2");
        }
        if(PlayerProfile.ach6>0)
        {
            GameObject.Find("Image_6").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A6_1");
        }
        else
        {
            GameObject.Find("Image_6").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A6_2");
        }
        if(PlayerProfile.ach7>0)
        {
            GameObject.Find("Image_7").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A7_1");
        }
        else
        {
            GameObject.Find("Image_7").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A7_2");
        }
        if(PlayerProfile.ach8>0)
        {
            GameObject.Find("Image_8").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A8_1");
        }
        else
        {
            GameObject.Find("Image_8").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A8_2");
        }
        if(PlayerProfile.ach9>0)
        {
            GameObject.Find("Image_9").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A9_1");
        }
        else
        {
            GameObject.Find("Image_9").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A9_2");
        }
        if(PlayerProfile.ach10>0)
        {
            GameObject.Find("Image_10").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A10_1");
        }
        else
        {
            GameObject.Find("Image_10").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("Achieve/A10_2");
        }
    }

 /// <summary>
 /// Plays the UI sound on S4 first, then requests the Title scene.
 /// </summary>
 public void Exitframe2()
    {
        UI_Sound4();
        SceneManager.LoadScene("Title");
    }

    public void UI_Sound4()
    {
        // PlayOneShot's scale multiplies S4.volume, so the loudness is 0.2 × StageData.Slider2,
        // e.g. 0.1 with a slider value of 0.5.
        S4.PlayOneShot(UI_Clip3, 0.2f);
    }

}
