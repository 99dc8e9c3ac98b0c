/*
 * On mouse-down, resumes time at scale 1, moves QuitPanel to x 25 and clears DialogueBox.toggle.
 */
using UnityEngine;

public class noBtn : MonoBehaviour
{

	public GameObject QuitPanel;



	void Start ()
	{
		
		
		
	}


	private void OnMouseDown ()
	{
		
		Time.timeScale = 1;
		
		QuitPanel.transform.position = new Vector3 (25, QuitPanel.transform.position.y, QuitPanel.transform.position.z);
		DialogueBox.toggle = false;
		
		
	}
	
}
