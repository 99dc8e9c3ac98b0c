/*
 * Counts frames, sets the animator flag named by animiobj when the count reaches lim, then loads
 * scene 1.
 */
using System;
using UnityEngine;

public class logoanimi : MonoBehaviour
{
    public Animator animator;
    public float lim;
    public float tim;
    public string animiobj;

    public logoanimi()
    {
        lim = 1;
    }

    public virtual void Start ()
    {
        tim=0;
    }
    public virtual void Update ()
    {
        tim=tim+1;
        if(tim==lim){
            animator.SetBool(animiobj,true);
            // Jumping to 10 means scene 1 loads 90 frames later.
            tim = 10;
        }
        if(tim==100)

            Application.LoadLevel(1);
    }
}
