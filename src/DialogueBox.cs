using UnityEngine;

/// <summary>
/// The in-game quit dialog. Escape (Android's back key) opens it and pauses the game; a second
/// Escape shuts it as noBtn does.
/// </summary>
public class DialogueBox : MonoBehaviour
{
	public static bool toggle = false;
	public GameObject QuitPanel;

	// Each level starts with the dialog shut, whichever button closed it last.
	void Start ()
	{
		toggle = false;
	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			toggle = !toggle;
			// Open: the panel moves on screen at x 0; shut: back to x 25.
			QuitPanel.transform.position = new Vector3 (toggle ? 0 : 25, QuitPanel.transform.position.y, QuitPanel.transform.position.z);
			Time.timeScale = toggle ? 0 : 1;
		}
	}
}
