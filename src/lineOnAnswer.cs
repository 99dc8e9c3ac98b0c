using UnityEngine;

/// <summary>
/// Holds no behaviour yet; it only exists as a component.
/// </summary>
public class lineOnAnswer : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
