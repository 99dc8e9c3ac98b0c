/*
 * Opens the Android share sheet with a plain-text message when the object is clicked. Start builds
 * the body from fixed text plus the store link. shareText packs the subject and body into a send
 * intent and launches it from the current Unity activity, so Start must have run before the first
 * click.
 */
using UnityEngine;

public class Share_And_Earn : MonoBehaviour
{
    private string share_string_body;
    private string subject = "Marathi Shabd Shodh WordSearch - Android Apps on Google Play";
    private string app_link = "https://play.google.com/store/apps/details?id=com.tallenix.marathi_word_search&referrer=utm_source%3Dshr\n";

    void Start()
    {

        share_string_body = "मराठी शब्द शोध - मराठी लोकांसाठी एक भन्नाट असा गेम! "+app_link;
    }

    void OnMouseDown()
    {
         
    }
    void OnMouseUp()
    {

        // The short delay runs the intent launch later, after the mouse-up handling has returned.
        Invoke("shareText", 0.01f);

        
    }
   
    public void shareText()
    {
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");

        print(" intentClass : "+ intentClass);
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");

        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), share_string_body);

        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);
    }


}
