/*
 * Static store for saved progress and settings, shared by the saving code and other scripts.
 */
using UnityEngine;

public class StageData
{

    public static int SequenceLoader;
    public static int BlockLoader;
    public static string Graphics; 
    public static float Slider1;
    public static float Slider2;
    public static float Slider3;
    public static int FirstSave;
}
