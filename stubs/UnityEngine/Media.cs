// Stand-in for the Unity engine: sound, animation, lens flares and contacts. There is no speaker and no
// renderer: sounds print as they play, and the state is kept for the host's show command.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine($"sound: {gameObject.name} plays");
        }

        public void Stop()
        {
            if (isPlaying)
            {
                Console.WriteLine($"sound: {gameObject.name} stops");
            }
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip) => Console.WriteLine($"sound: {gameObject.name} plays {clip.name} once");
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class Animation : Behaviour
    {
        /// <summary>The name of the clip last played (the stand-in's record).</summary>
        public string playing { get; private set; }

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }
    }

    public class LensFlare : Behaviour
    {
        public float brightness;
    }

    public class Collision
    {
        public GameObject gameObject { get; }

        public Collision(GameObject other) => gameObject = other;
    }
}
