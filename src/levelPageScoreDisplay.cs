using UnityEngine;
using UnityEngine.UI;

public class levelPageScoreDisplay : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The level number comes from the grandparent object's name, which must parse as an int.
		gameObject.GetComponent<Text>().text = PreferenceManager.GetScoreOfLevel(int.Parse(gameObject.transform.parent.parent.name)).ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
