/*
 * Sets its TextMesh to a fixed Devanagari word after passing it through changeHindiGlyph. That
 * method moves each vowel sign ि one place left, before the letter it followed, in every
 * space-separated word that contains it.
 */
using UnityEngine;

public class fontIssue : MonoBehaviour
{
	void Start ()
	{
		
		GetComponent<TextMesh> ().text = changeHindiGlyph ("लेव्हल");
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	private string changeHindiGlyph (string originalText)
	{
		string[] stringArray = originalText.Split (' ');
		
		for (int count = 0; count < stringArray.Length; count++) {
			
			if (stringArray [count].Contains ("ि")) {
				
				char[] charArray = stringArray [count].ToCharArray ();
				
				// The loop reads cCount - 1 and stops before the last character, so the sign must
				// not start a word.
				for (int cCount = 0; cCount < charArray.Length - 1; cCount++) {
					
					if (charArray [cCount] == 'ि')
					{
						
						//Swap current and previous character
						charArray [cCount] = charArray [cCount - 1];
						charArray [cCount - 1] = 'ि';
					}
					
				}
				stringArray [count] = new string (charArray);
			}
			
		}
		
		originalText = string.Join (" ", stringArray);
		return originalText;
	}
}
