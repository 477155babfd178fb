/*
 * Kills the player through PlayerController when any collider tagged Player enters this trigger.
 */
using UnityEngine;
public class KillTrigger : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D theObject)
    {

        if (theObject.tag == "Player")
        {
            Debug.Log("muertoooooo");
            PlayerController.sharedInstance.killPlayer();
        }

    }

}
