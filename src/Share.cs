/*
 * Shares a screenshot when the object is clicked. On release, LoadGamePlay runs after a short
 * delay and starts ShareScreenshot unless a capture is already running. The coroutine waits for
 * the end of the frame so the rendered image is complete, then reads the whole screen into a
 * texture. It saves that image as a timestamped PNG in persistent storage and, outside the editor,
 * sends it through an Android send intent.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;

public class Share : MonoBehaviour
{
    /// <summary>
    /// Stays set for the whole coroutine, so repeated taps during a share start no second capture.
    /// </summary>
    bool isProcessing;
    void OnMouseDown()
    {
        
    }
    void OnMouseUp()
    {
       
        Invoke("LoadGamePlay", 0.05f);


    }

    void LoadGamePlay()
    {
       
        if (!isProcessing)
        {
            StartCoroutine(ShareScreenshot());
           
        }
    }

    

   


    public IEnumerator ShareScreenshot()
    {
        isProcessing = true;

        

   
        yield return new WaitForEndOfFrame();

       

        Texture2D screenTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
        screenTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        screenTexture.Apply();

        byte[] dataToSave = screenTexture.EncodeToPNG();
        Destroy(screenTexture);

        // Names carry the time only to the second, so two captures within the same second write
        // the same file.
        string destination = Path.Combine(Application.persistentDataPath, System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
        File.WriteAllBytes(destination, dataToSave);

       

        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);

            intentObject.Call<AndroidJavaObject>("setType", "image/png");

            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("startActivity", intentObject);
        }


        isProcessing = false;


       
    }
}
