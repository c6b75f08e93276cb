/*
 * Each physics step, turns the object about y to follow its parent's x position.
 */
using System;

using UnityEngine;

[System.Serializable]
public class BobbleRotation : MonoBehaviour
{
    public BobbleRotation ()
    {
    }

    public virtual void FixedUpdate()
    {
        Quaternion rotation = transform.localRotation;
        // A parent x of 0.1 gives a quaternion y of -0.1.
        rotation.y = -transform.parent.localPosition.x;
        transform.localRotation = rotation;
    }

    public virtual void Main()
    {
    }
}
