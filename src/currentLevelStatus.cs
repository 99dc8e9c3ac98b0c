/*
 * Holds the chosen level in a static field shared by every instance, starting at 1.
 */
using System;
using UnityEngine;

public class currentLevelStatus : MonoBehaviour
{
    public static int currentLevel = 1;  

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
    }}
