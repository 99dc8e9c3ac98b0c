/*
 * Lets two buttons edit player names with the on-screen keyboard. Mouse-down opens the keyboard,
 * seeded with the name last accepted for that button, picked by the object name btnPlayer_1 versus
 * any other. Update copies the keyboard text into the matching name and TextMesh, then drops the
 * keyboard once done.
 */
using UnityEngine;

public class showKeyBoard: MonoBehaviour
{
	public TextMesh player1Text;
	public TextMesh player2Text;
	string player1Name;
	string player2Name;
	TouchScreenKeyboard keyboard;

	// Use this for initialization
	void Start ()
	{


	}


	public void OnMouseDown ()
	{

		if (gameObject.name == "btnPlayer_1") {
			keyboard = TouchScreenKeyboard.Open (player1Name);
		} else {
			keyboard = TouchScreenKeyboard.Open (player2Name);
		}

	}

	// Update is called once per frame
	void Update ()
	{

	

			if (gameObject.name == "btnPlayer_1") {
				if (keyboard != null) {
						// Text of 9 or more characters is ignored, so the label keeps the last
						// entry of at most 8 characters.
						if (keyboard.text.Length < 9) {
								player1Name = keyboard.text;
								player1Text.text = player1Name;
								print ("p1");
						}
						if (keyboard.done) {
								keyboard = null;
						}
				}
			} else {
				if (keyboard != null) {
					if (keyboard.text.Length < 9) {
						player2Name = keyboard.text;
						player2Text.text = player2Name;
						print ("p2");

					}
					
					if (keyboard.done) {
						keyboard = null;
					}
				}
			}

	}
}
