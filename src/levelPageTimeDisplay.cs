/*
 * Shows the best time of the level named by this object's grandparent as mm:ss, or 00:00 when no
 * best time is stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelPageTimeDisplay : MonoBehaviour {

	// Use this for initialization
	void Start () {

		print ("parent.parent "+transform.parent.parent.name);
		// int.MaxValue is the stored value for a level that has never been cleared.
		if(PreferenceManager.GetLevelBestTime(int.Parse(gameObject.transform.parent.parent.name)) == int.MaxValue)
		{
			gameObject.GetComponent<Text>().text ="00:00";
			print ("here "); 
		}
		else {
			print ("here 2 "+gameObject.transform.parent.parent.name);
			int time = PreferenceManager.GetLevelBestTime(int.Parse(gameObject.transform.parent.parent.name));
			print ("unformat "+time); 
			// The stored time is in whole seconds, so 125 gives 2 min 5 s, shown as 02:05.
			int min = time/60;
			int sec = time%60;

			if(sec <= 9)
			{
				gameObject.GetComponent<Text>().text =min.ToString("00")+":0"+sec;
			}
			else if(min <= 9)
			{
				gameObject.GetComponent<Text>().text ="0"+min+":"+sec;
			}
			else
			{
				gameObject.GetComponent<Text>().text =string.Empty+min+":"+sec;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
