/*
 * Moves this object with W, A, S and D at 50 units per second along its own x and y axes, because
 * Translate works in local space by default.
 */
using UnityEngine;

public class KeyboardOrbit : MonoBehaviour {
    int speed = 50;

	void Update () {
        if (Input.GetKey (KeyCode.D)) {
            transform.Translate (new Vector3 (speed * Time.deltaTime, 0, 0));
        }
        if (Input.GetKey (KeyCode.A)) {
            transform.Translate (new Vector3 (-speed * Time.deltaTime, 0, 0));
        }
        if (Input.GetKey (KeyCode.S)){
            transform.Translate (new Vector3 (0, -speed * Time.deltaTime, 0));
        }
        if (Input.GetKey (KeyCode.W)) {
            transform.Translate (new Vector3 (0, speed * Time.deltaTime, 0));
        }
    }
}
