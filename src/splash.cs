using UnityEngine;

public class splash : MonoBehaviour
{

	float counter = 0.0f;
	float delay = 5.0f;
	
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Loads HomeScene after five seconds of scaled frame time.
		if (counter >= delay) {
			counter = 0;
			Application.LoadLevel ("HomeScene");
		
		} else {
			counter += 1 * Time.deltaTime;
		}
	}
}
