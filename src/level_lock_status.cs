/*
 * Adds a lock sprite as a child of each level thumbnail above the highest unlocked level saved in
 * PlayerPrefs, and lets clicks select only unlocked levels.
 */
using System;
using UnityEngine;

public class level_lock_status : MonoBehaviour
{
    public int levelThumbId;
    public GameObject SpritePrefabLock;

    public virtual void Start ()
    {
        print(PlayerPrefs.GetInt("MaxLevelUnlock"));
        // GetInt gives 0 when the key is unset, so level 1 always starts unlocked.
        if (PlayerPrefs.GetInt("MaxLevelUnlock") == 0) PlayerPrefs.SetInt("MaxLevelUnlock",1);
        // With MaxLevelUnlock 3, thumbnails 1–3 return here and thumbnail 4 gets a lock.
        if (levelThumbId <= PlayerPrefs.GetInt("MaxLevelUnlock")) return;
        var spriteLockObj = Instantiate(SpritePrefabLock) as GameObject;
        spriteLockObj.transform.parent = transform;
        spriteLockObj.transform.localPosition = new Vector2(0,0);
        spriteLockObj.name = "lock" + levelThumbId;
    }
    public virtual void OnMouseDown ()
    {
        // Clicks on locked thumbnails leave the current level unchanged.
        if (levelThumbId <= PlayerPrefs.GetInt("MaxLevelUnlock")) currentLevelStatus.currentLevel = levelThumbId;
    }
}
