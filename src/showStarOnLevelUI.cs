/*
 * Shows a level button's earned stars at Start. In theme mode it takes the Images of children 0 to
 * 2 and reads GetNumberOfStarTheme for the number in this object's own name. Otherwise it uses
 * children 3 to 5 and GetNumberOfStar for the number in the parent's name. All three are hidden
 * first, then the first N are enabled for a count N of 1, 2 or 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class showStarOnLevelUI : MonoBehaviour
{

	public Image star1;
	public Image star2;
	public Image star3;



	void Start ()
	{
		
		if(Go.whichMode == "theme"){
			
			// The star fields set in the inspector are replaced here, so child order decides which
			// image is the first star.
			star1 = this.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ();
			star2 = this.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ();
			star3 = this.gameObject.transform.GetChild (2).gameObject.GetComponent<Image> ();
			
			
			star1.enabled = false;
			star2.enabled = false;
			star3.enabled = false;
			
			
			
			// The name must parse as an integer; a theme button named 12 with 2 stars shows star1
			// and star2, and a count outside 1 to 3 leaves all hidden.
			if (PreferenceManager.GetNumberOfStarTheme (int.Parse (transform.name)) == 3) {
				print ("here 3");
				star1.enabled = true;
				
				star2.enabled = true;
				
				star3.enabled = true;
				
			} else if (PreferenceManager.GetNumberOfStarTheme (int.Parse (transform.name)) == 2) {
				print ("here 2");
				star1.enabled = true;
				
				star2.enabled = true;
				
				star3.enabled = false;
				
			} else if (PreferenceManager.GetNumberOfStarTheme (int.Parse (transform.name)) == 1) {
				print ("here 1");
				star1.enabled = true;
				
				star2.enabled = false;
				
				star3.enabled = false;
				
			}
			



		}else{
			
			
			star1 = this.gameObject.transform.GetChild (3).gameObject.GetComponent<Image> ();
			star2 = this.gameObject.transform.GetChild (4).gameObject.GetComponent<Image> ();
			star3 = this.gameObject.transform.GetChild (5).gameObject.GetComponent<Image> ();
			
			
			star1.enabled = false;
			star2.enabled = false;
			star3.enabled = false;
			
			
			
			if (PreferenceManager.GetNumberOfStar (int.Parse (transform.parent.name)) == 3) {
				print ("here 3");
				star1.enabled = true;
				
				star2.enabled = true;
				
				star3.enabled = true;
				
			} else if (PreferenceManager.GetNumberOfStar (int.Parse (transform.parent.name)) == 2) {
				print ("here 2");
				star1.enabled = true;
				
				star2.enabled = true;
				
				star3.enabled = false;
				
			} else if (PreferenceManager.GetNumberOfStar (int.Parse (transform.parent.name)) == 1) {
				print ("here 1");
				star1.enabled = true;
				
				star2.enabled = false;
				
				star3.enabled = false;
				
			}
		}


		


	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
