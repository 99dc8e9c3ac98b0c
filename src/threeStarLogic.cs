using UnityEngine;

/// <summary>
/// Has no behaviour, because both Unity callbacks are empty.
/// </summary>
public class threeStarLogic : MonoBehaviour
{

	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
	{

	}

}
