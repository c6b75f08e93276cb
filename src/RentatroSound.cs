/*
 * A component whose Update and Main are empty, so it does nothing at runtime.
 */
using System;

using UnityEngine;

[System.Serializable]
public class RentatroSound : MonoBehaviour
{
    public RentatroSound ()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
