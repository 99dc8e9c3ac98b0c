using UnityEngine;

/// <summary>
/// Spinner that turns 6 degrees every frame, so its speed follows the frame rate.
/// </summary>
public class LoaderHandler : MonoBehaviour {

	public TextMesh loadingText;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Rotate(0, 0, -6);
	}
}
