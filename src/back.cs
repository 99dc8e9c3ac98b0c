/*
 * On the Escape key, loads the scene named in whereToGo and clears two-player mode.
 */
using UnityEngine;

public class back : MonoBehaviour
{
    public string whereToGo;
	void Start () {
	
	}
	
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(whereToGo);
            twoPlayerLevelLoad.isTwoPlayerMode = false;
        }
	}
}
