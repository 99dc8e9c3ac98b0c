using System;
using UnityEngine;

[System.Serializable]
public class currentLevelStatus : MonoBehaviour
{
    /// <summary>
    /// Static, so the chosen level persists across scene loads; starts at level 1.
    /// </summary>
    [NonSerialized] public static int currentLevel = 1;  

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
    }

    public virtual void Main ()
    {
    }
}
