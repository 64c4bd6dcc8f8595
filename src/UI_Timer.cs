/*
 * Hides its Canvas on Awake and restores its starting rotation after every frame's updates.
 */
using UnityEngine;

public class UI_Timer : MonoBehaviour
{

    private Quaternion rotation;
    void Awake() {
        rotation = this.transform.rotation;
        this.GetComponent<Canvas>().enabled = false;
    }

    void LateUpdate()
    {
        this.transform.rotation = rotation;
    }
}
