// Stand-in for UnityEngine.AudioSource and AudioClip (Unity engine): playback is only timed and recorded; nothing sounds.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        // stand-in's own: the clip's length in seconds is settable (Unity's is read-only).
        public float length { get; set; } = 1f;

        // stand-in's own: a blank clip with a name.
        public static AudioClip Create(string name) => new AudioClip { name = name };
    }

    public class AudioSource : Behaviour
    {
        // stand-in's own: the clip names played (or "(none)"), in order.
        public static readonly List<string> history = new List<string>();

        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool playOnAwake = true;
        bool playing, paused;
        double startPosition, resumedAt;

        double Position => playing && !paused ? startPosition + (Time.unscaledTimeD - resumedAt) * pitch : startPosition;

        public bool isPlaying => playing && !paused && clip != null && (loop || Position < clip.length);

        public float time
        {
            get => clip == null ? 0 : (float)(loop ? Position % clip.length : System.Math.Min(Position, clip.length));
            set
            {
                startPosition = value;
                resumedAt = Time.unscaledTimeD;
            }
        }

        public void Play()
        {
            history.Add(clip != null ? clip.name : "(none)");
            playing = true;
            paused = false;
            time = 0;
        }

        public void Stop()
        {
            playing = paused = false;
            startPosition = 0;
        }

        public void Pause()
        {
            if (!playing || paused)
                return;
            startPosition = Position;
            paused = true;
        }

        public void UnPause()
        {
            if (!paused)
                return;
            paused = false;
            resumedAt = Time.unscaledTimeD;
        }

        void OnEnable()
        {
            if (playOnAwake && clip != null)
                Play();
        }

        void OnDisable() => Stop();
    }
}
