/*
 * Shares a fixed subject and body through Android by building an ACTION_SEND intent of type
 * text/plain and starting it from Unity's current activity.
 */
using UnityEngine;

public class shareLink : MonoBehaviour {
	
	
	private string subject = "WORD-O-MAZE";
	private string body = "GAME LINK HERE + DESCRIPTION";
	
	public void shareText() {
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		// Intent setters return the Intent itself, hence the AndroidJavaObject result type; the
		// returned object is discarded.
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
		
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		// Unity's running activity is needed to start the intent, so this works only on Android.
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);
	}


	private void OnMouseDown ()
	{

		shareText();

	}
}
