/*
 * Keeps the player from moving through a side blocker. Each frame, while the player has stored
 * blocks, it looks up the object named by the last border entry. Entering the trigger writes this
 * blocker's side into ColDetect and snaps the player's x and z onto that object, and leaving
 * resets the side.
 */
using UnityEngine;

public class Stopper : MonoBehaviour
{
    GameObject player;
    GameObject snapBlock;
    MakeCount MK;
    Primary PR;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("ThePlayer");
        PR = player.GetComponent<Primary>();
    }

    // Update is called once per frame
    void Update()
    {
        if (PR.BlockStoreCount > 0)
        {
            // The guard uses BlockStoreCount, but the index comes from BlockStoreCount_Border;
            // snapBlock keeps its last value while the count is 0.
            snapBlock = GameObject.Find(PR.BlockStore_Border[PR.BlockStoreCount_Border - 1]);
        }
    }
private void OnTriggerEnter(Collider other)
    {
        // Any collider entering counts; only this object's own tag decides the side.
        if (gameObject.tag == "RightBlocker")
        {
            PR.ColDetect = "Right";
            // x and z are taken from snapBlock, while y stays the player's, so the height does not
            // change.
            PR.transform.position = new Vector3(snapBlock.transform.position.x, PR.transform.position.y, snapBlock.transform.position.z);
        }

        if (gameObject.tag == "LeftBlocker")
        {
            PR.ColDetect = "Left";
            PR.transform.position = new Vector3(snapBlock.transform.position.x, PR.transform.position.y, snapBlock.transform.position.z);
        }

        if (gameObject.tag == "TopBlocker")
        {
            PR.ColDetect = "Up";
            PR.transform.position = new Vector3(snapBlock.transform.position.x, PR.transform.position.y, snapBlock.transform.position.z);
        }

        if (gameObject.tag == "BottomBlocker")
        {
            PR.ColDetect = "Down";
            PR.transform.position = new Vector3(snapBlock.transform.position.x, PR.transform.position.y, snapBlock.transform.position.z);
        }
    }

    /// <summary>
    /// Any collider leaving clears the side, whatever this blocker's tag.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        PR.ColDetect = "None";
    }

    /// <summary>
    /// Rewrites the side every frame while something stays inside, undoing a "None" written when
    /// another blocker is left.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (gameObject.tag == "RightBlocker")
        {
            PR.ColDetect = "Right";

        }

        if (gameObject.tag == "LeftBlocker")
        {
            PR.ColDetect = "Left";
        }

        if (gameObject.tag == "TopBlocker")
        {
            PR.ColDetect = "Up";
        }

        if (gameObject.tag == "BottomBlocker")
        {
            PR.ColDetect = "Down";
        }
    }

}
