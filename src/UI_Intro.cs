using UnityEngine;

/// <summary>
/// Title scene intro settings: whether the offline banner may show, and how many times play has
/// returned to the title.
/// </summary>
public class UI_Intro : MonoBehaviour
{
    public bool bannerflag;
    public static int SceneChange;

    public static void SceneChangeAdd()
    {
        SceneChange++;
    }
}
