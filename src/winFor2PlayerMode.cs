using UnityEngine;

public class winFor2PlayerMode : MonoBehaviour
{
	bool Once;
	// Use this for initialization
	void Start ()
	{
		// Starts at y 28 rather than the playing view at -1, so the turn clock stays stopped until
		// a turn begins.
		Camera.main.transform.position = new Vector3 (-1, 28, -10);
	}

	// Update is called once per frame
	void Update ()
	{
		// isCompleted words of cellTouchMaths, CellTouch, cellTouchDailyWord
		if (CellTouch.isCompletedWords || cellTouchMaths.isCompletedWords|| CellTouchDailyWord.isCompletedWords) {
			
			if (!Once) {
				Once = true;
				Application.LoadLevel ("2PlayerWiningScene");
			}	


			
		}

	}
}
