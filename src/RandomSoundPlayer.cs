/*
 * Plays one-shot clips on this object's audio source: either a random one from soundList or
 * rentatroSound.
 */
using System;

using UnityEngine;

[System.Serializable]
public class RandomSoundPlayer : MonoBehaviour
{
    public AudioClip[] soundList;

    public AudioClip rentatroSound;

    public RandomSoundPlayer ()
    {
    }

    public virtual void RandomSound()
    {
        // The integer form of Range excludes Length, so any index in soundList can be picked.
        int rndSound = UnityEngine.Random.Range(0, soundList.Length);
        audio.PlayOneShot(soundList[rndSound]);
    }

    public virtual void PlayRentatro() => audio.PlayOneShot(rentatroSound);

    public virtual void Main()
    {
    }
}
