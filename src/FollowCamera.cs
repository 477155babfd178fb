/*
 * Each frame eases the camera toward a goal chosen by Target's height: at y 2 or above it follows
 * at y+1, otherwise a fixed point.
 */
using UnityEngine;

public class FollowCamera : MonoBehaviour
{

    public Transform Target;
    public float FollowSpeed = 6f;



    private void Update()
    {
        if (Target.position.y >= 2.0f)
        {
            Vector3 newPos = new Vector3(0f, Target.position.y + 1.0f);
            newPos.z = -10f;
            // The factor is FollowSpeed*deltaTime, e.g. 6*0.016 = 0.096 at 60 fps, so the camera
            // glides; Slerp clamps it at 1.
            transform.position = Vector3.Slerp(transform.position, newPos, FollowSpeed * Time.deltaTime);
        }
        else if (Target.position.y < 2.0f)
        {
            Vector3 newPos = new Vector3(0.03999996f, 0.97f, -10f);
            transform.position = Vector3.Slerp(transform.position, newPos, FollowSpeed * Time.deltaTime);
        }


    }
}
