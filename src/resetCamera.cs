/*
 * Starts a turn by moving the main camera to (-1, -1, -10), the spot countDown and resetCanvas
 * check for. A click only moves the camera. Dragging the slider to 1 or more also resets the
 * slider and sets CountDownStar, but in 2PlayerWiningScene it reloads 2PlayerMode instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class resetCamera : MonoBehaviour
{
public static bool CountDownStar = false;
	// Use this for initialization
	void Start ()
	{
		
	}

	private void OnMouseDown ()
	{
		
		Camera.main.transform.position = new Vector3 (-1, -1, -10);
	}


	public void OnSliderDragEnd ()
	{
		if (GetComponent<Slider> ().value >= 1) {
			if (Application.loadedLevelName == "2PlayerWiningScene") {
				// The integer overload excludes the upper bound, so levels 1 to 198 can be drawn.
				loadLevelUI.levelSwitchValue = Random.Range (1,199);
				Application.LoadLevel ("2PlayerMode");
			} else {
			Camera.main.transform.position = new Vector3 (-1, -1, -10);
			GetComponent<Slider> ().value = 0;
			CountDownStar = true;
			}
		}
	}
}
