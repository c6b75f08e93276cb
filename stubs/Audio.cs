// Stand-in for the Unity engine's API: clips and audio sources, timed by the engine's clock.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A blank placeholder clip: a name and a length, no sound data.
    /// </summary>
    public class AudioClip
    {
        public string name;

        public float length;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    /// <summary>
    /// Plays a clip until its length has passed on the engine's clock, and prints each clip that starts.
    /// </summary>
    public class AudioSource : Component
    {
        public AudioClip clip;

        private float endTime = float.NegativeInfinity;

        public bool isPlaying => Time.time < endTime;

        public void Play()
        {
            endTime = Time.time + clip.length;
            Console.WriteLine("plays " + clip.name);
        }

        /// <summary>
        /// Plays a clip over whatever this source already plays.
        /// </summary>
        public void PlayOneShot(AudioClip oneShot)
        {
            endTime = Math.Max(endTime, Time.time + oneShot.length);
            Console.WriteLine("plays " + oneShot.name);
        }
    }

    /// <summary>
    /// The engine's clock in seconds, which the host advances each frame.
    /// </summary>
    public static class Time
    {
        public static float time;
    }
}
