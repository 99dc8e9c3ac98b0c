using UnityEngine;

public class resetCanvas : MonoBehaviour {

	public Canvas slider;
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		// Hides the slider canvas while the camera is in the playing view at y -1.
		if(Camera.main.transform.position.y == -1){
			slider.enabled = false;		
		}else{
			slider.enabled = true;		
		}
	}
}
