/*
 * The camera eases toward followTarget's x and y while keeping its own z depth.
 */
using UnityEngine;

public class Camerafollow : MonoBehaviour {

    public GameObject followTarget;
     private Vector3 targetPos;
    public float moveSpeed;






#region Unity Methods

// Use this for initialization
void Start () {

    }
	// Update is called once per frame
	void Update () {

            targetPos = new Vector3(followTarget.transform.position.x, followTarget.transform.position.y, transform.position.z);
            // With moveSpeed 5 and a 0.02 s frame, the camera covers 10% of the remaining gap each
            // frame.
            transform.position = Vector3.Lerp(transform.position, targetPos, moveSpeed * Time.deltaTime);

        }

	#endregion
}
