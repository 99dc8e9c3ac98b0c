/*
 * Draws four full-width GUI buttons, each a tenth of the screen high, that write a console message
 * and report a named event, a parameterised event or an error through FlurryManager.
 */
using System;
using UnityEngine;
using Boo.Lang;

public class Sample : MonoBehaviour
{
    public virtual void OnGUI ()
    {
        if (GUI.Button(new Rect(0,0,Screen.width,Screen.height/10),"Event 1"))
        {
            Debug.Log("event 1");
            FlurryManager.logEvent("Event 1");
        }
        // Each button's top is a whole tenth of the screen height, so rows one and four stay
        // empty; on a 1000-pixel screen this button spans y 200–300.
        if (GUI.Button(new Rect(0,(Screen.height*2)/10,Screen.width,Screen.height/10),"Event 2 - A"))
        {
            Debug.Log("event 2 - A");
            // Both "Event 2" buttons send the same event name; only these string pairs tell A and
            // B apart.
            var logData = new Hash();
            logData.Add("type","A");
            logData.Add("level","3");
            FlurryManager.logEvent("Event 2", logData);
        }
        if (GUI.Button(new Rect(0,(Screen.height*3)/10,Screen.width,Screen.height/10),"Event 2 - B"))
        {
            Debug.Log("event 2 - B");
            var logData = new Hash();
            logData.Add("type","B");
            logData.Add("level","1");
            FlurryManager.logEvent("Event 2", logData);
        }
        if (GUI.Button(new Rect(0,(Screen.height*5)/10,Screen.width,Screen.height/10),"Error"))
        {
            Debug.Log("sample error");
            FlurryManager.onError("error", "sample error", "Sample Exception");
        }
    }}
