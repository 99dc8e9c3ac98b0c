/*
 * Renames each button in btnArray to its pack-adjusted level number, 1 plus its index plus
 * goUI.packNoOffset, so with offset 20 the third button becomes 23.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeButtonAsperPack : MonoBehaviour
{
    public Button[] btnArray;
    void Awake()
    {

        for (int i = 0; i < btnArray.Length; i++)
        {
            btnArray[i].name = (i + 1 + goUI.packNoOffset).ToString();

            print("Level number " + (i + 1) + "  Number of stars : " + PreferenceManager.GetNumberOfStar(i + 1));
            if (PreferenceManager.GetNumberOfStar(i + 1) == 0)
            {
                continue;
            }
            

        }
    }
    // Use this for initialization
    void Start()
    {
       

    }
    

    
}
