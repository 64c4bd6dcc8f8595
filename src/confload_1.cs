/*
 * Plays a flipbook on this object's RawImage. Start loads Conf/Conf1/Burst1 to Burst20 into slots
 * 0 to 19 and hides the image, and Conf_on shows it and restarts from frame 0. LateUpdate shows
 * one texture per rendered frame and hides the image after the last.
 */
using UnityEngine.UI;
using UnityEngine;

public class confload_1 : MonoBehaviour{
    
    public Texture[] frames;
    public int CurrentFrame;
    /// <summary>
    /// Static, so all instances share one flag: when any instance finishes, the others stop
    /// advancing.
    /// </summary>
    public static int switch1;
    

void Start()
{
    frames = new Texture[22];
    for (int i = 1; i < 21; i++)
    {
        frames[i-1] = Resources.Load<Texture>("Conf/Conf1/Burst" + i);
    }
    GetComponent<RawImage>().enabled = false;
    switch1 = 0;
}

    void LateUpdate()
    {
        if(switch1>0)
        {
            if(CurrentFrame<20)
            {
                GetComponent<RawImage>().texture = frames[CurrentFrame];
            }
            else
            {
                GetComponent<RawImage>().enabled = false;
                switch1 = 0;
            }
            CurrentFrame++;
        }
       
    }
    
 public void Conf_on()
    {
            CurrentFrame = 0;
            switch1 = 1; GetComponent<RawImage>().enabled = true;
    }
}
