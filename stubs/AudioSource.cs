// Stand-in for Unity's AudioSource: there is no audio device; each clip played is recorded.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Component
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }
}
