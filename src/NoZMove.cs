/*
 * Pins the object's local z position to zero every frame and leaves x and y unchanged.
 */
using System;

using UnityEngine;

[System.Serializable]
public class NoZMove : MonoBehaviour
{
    public NoZMove ()
    {
    }

    public virtual void Update()
    {
        Vector3 noZ = transform.localPosition;
        noZ.z = 0;

        transform.localPosition = noZ;
    }

    public virtual void Main()
    {
    }
}
