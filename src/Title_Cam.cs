/*
 * Sets up the title screen. It writes default settings on the first run or loads saved ones, puts
 * the music and game volumes into two sliders, and sets the title music's volume.
 */
using UnityEngine;
using UnityEngine.UI;

public class Title_Cam : MonoBehaviour
{
    public static AudioSource Title_src;
    public static AudioClip Title_clip;
    // Start is called before the first frame update
    void Start()
    {

        if (!System.IO.File.Exists(Application.persistentDataPath + "/Settings.bin"))
        {
            // Defaults are music 0.6, game 0.7 and a third slider at 0.8; the sliders are set to
            // the first two.
            TempSave.SSave("High", 0.6f, 0.7f, 0.8f);
            GameObject.Find("Music").GetComponent<Slider>().value = 0.6f;
            GameObject.Find("Game").GetComponent<Slider>().value = 0.7f;
        }
        else
        {
            TempSave.SLoad();
            GameObject.Find("Music").GetComponent<Slider>().value = StageData.Slider1;
            GameObject.Find("Game").GetComponent<Slider>().value = StageData.Slider2;

        }
        // Reloads in both branches, so StageData matches the file.
        TempSave.SLoad();

        Title_src = GameObject.Find("TitleMusic").GetComponent<AudioSource>();
        Title_src.volume = StageData.Slider1;

    }    

    private void LateUpdate()
    {
        // Reads the file again every frame, so StageData values that have not been saved are
        // replaced.
        TempSave.SLoad();
    }
}
