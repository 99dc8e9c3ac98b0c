using UnityEngine;

public class totalWords : MonoBehaviour
{
	
	void Start ()
	{
		// Shows totalWordsInThisLevel as it stands at scene start.
		GetComponent<TextMesh> ().text = LoadGridAndSetWordsZoomCamera.totalWordsInThisLevel + string.Empty;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
