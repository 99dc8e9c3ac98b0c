/*
 * Gives press feedback for a clickable object. Pressing enlarges it by ten percent in x and y.
 * While the press is held, leaving shrinks it back and re-entering enlarges it again. inRegion
 * records whether the pointer is over it during a press, and release restores the size saved in
 * Start.
 */
using UnityEngine;

public class buttonEffect : MonoBehaviour {
    public bool inRegion;
    bool startEffectOnDown;

    Vector3 localSize;
	// Use this for initialization
	void Start () {
        localSize = transform.localScale;
	
	}
	
	void OnMouseDown () {
        print("Down");
        startEffectOnDown = true;
        transform.localScale = new Vector3(localSize.x * 1.1f, localSize.y * 1.1f, localSize.z);
        inRegion = true;

    }
    void OnMouseUp()
    {

        startEffectOnDown = false;
        transform.localScale = localSize;

    }

    void OnMouseEnter()
    {
        print("Enter");
        if (startEffectOnDown)
        {
            transform.localScale = new Vector3(localSize.x * 1.1f, localSize.y * 1.1f, localSize.z);
            inRegion = true;
        }
    }

    void OnMouseExit()
    {

        if (startEffectOnDown)
        {
            transform.localScale = localSize;
            inRegion = false;
        }


    }
}
