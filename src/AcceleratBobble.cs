/*
 * Tilts the object from device acceleration each physics step.
 */
using System;

using UnityEngine;

[System.Serializable]
public class AcceleratBobble : MonoBehaviour
{
    public AcceleratBobble ()
    {
    }

    public virtual void FixedUpdate()
    {
        Quaternion rotation = transform.rotation;
        // Sets the raw quaternion z component: an acceleration.y of 0.4 clamps to -0.15.
        rotation.z = Mathf.Clamp(-Input.acceleration.y, -0.15f, 0.15f);
        transform.rotation = rotation;
    }

    public virtual void Main()
    {
    }
}
