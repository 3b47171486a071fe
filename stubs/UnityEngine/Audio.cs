// Stands in for Unity's audio, particles and rendering: a sound is printed by its clip's name,
// particles print when they play and stop, and renderers only hold their state.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (!mute)
                Console.WriteLine("Sound: " + clip.name);
        }
    }

    public class AudioListener : Behaviour
    {
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("Particles: " + name + " play");
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine("Particles: " + name + " stop");
        }
    }

    public class Renderer : Component
    {
        public string sortingLayerName;
        public int sortingOrder;
    }

    public class Sprite : Object
    {
    }
}
