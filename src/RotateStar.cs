using UnityEngine;

public class RotateStar : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // One degree clockwise per frame, so spin speed follows the frame rate.
        transform.Rotate(0f,0f, -1);
	}
}
