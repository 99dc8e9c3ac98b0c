/*
 * Opens a fixed store listing URL on mouse-down.
 */
using UnityEngine;

public class rateUs : MonoBehaviour
{
	
	

	void Start ()
	{
		
	}




	private void OnMouseDown ()
	{

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.tallenix.marathi_word_search&referrer=utm_source%3Dshr");
		
	}
	
}
