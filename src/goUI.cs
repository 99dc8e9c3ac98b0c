/*
 * Enables a pack button only when its object name, read as a pack number, is within the unlocked
 * packs, and on click records that pack's first-level offset before opening level selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class goUI : MonoBehaviour {
	public static int packNoOffset;
	// Use this for initialization
	void Start () {

		// Each pack holds 50 levels: MaxLevelUnlock 73 gives 73/50 = 1, plus one, so packs 1 and 2
		// are enabled.
		int numerOfPacksUnlock=PlayerPrefs.GetInt("MaxLevelUnlock")/50;
		numerOfPacksUnlock++;
		print("numerOfPacksUnlock "+numerOfPacksUnlock);
		print("MaxLevelUnlock pref "+PlayerPrefs.GetInt("MaxLevelUnlock"));
		print("prefMod "+PlayerPrefs.GetInt("MaxLevelUnlock")%50);
		print("q "+(numerOfPacksUnlock-1));
		if(int.Parse(transform.name) <= numerOfPacksUnlock)
		{
			transform.GetComponent<Button>().interactable = true;
		}
		else
		{
			transform.GetComponent<Button>().interactable = false;
		}
	}
	public void on_Click()
	{
		// For example, pack 3 gives an offset of (3-1)*50 = 100.
		packNoOffset = (int.Parse(transform.name)-1)*50;
		Application.LoadLevel("levelSelectionUI");
    }
}
