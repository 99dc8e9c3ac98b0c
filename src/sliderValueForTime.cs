/*
 * Holds the two-player turn length: Start sets the slider to the saved seconds, or 5 when the
 * saved value is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class sliderValueForTime : MonoBehaviour
{

	public Slider slider;
	public TextMesh sliderValue;

	public static int sliderValueSec;



	void Start ()
	{
		if(PlayerPrefs.GetInt("selectedSeconds")==0){
			slider.value = 5;
		}else{
			slider.value = PlayerPrefs.GetInt ("selectedSeconds");
		}
		
	}

	public void OnSliderMove ()
	{
		// The cast truncates, so a slider at 7.6 stores 7 while the label reads 7.6 sec.
		sliderValueSec = (int)slider.value;
		sliderValue.text = slider.value + " sec";
	}
}
