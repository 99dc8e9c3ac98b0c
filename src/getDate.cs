using UnityEngine;

public class getDate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<TextMesh>().text = System.DateTime.Today.ToString("dd/MM/yyyy");
    }

    // Update is called once per frame
    void Update () {
		// Rewritten every frame so the shown date changes at midnight.
		GetComponent<TextMesh>().text = System.DateTime.Today.ToString("dd/MM/yyyy");
	}
}
