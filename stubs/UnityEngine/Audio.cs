// Stand-in for Unity's engine (UnityEngine): audio records: AudioClip, AudioSource (a play clock, no sound), AudioListener.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public int samples { get; private set; }
        public int frequency { get; private set; }

        public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }

        /// <summary>
        /// The channels and stream arguments are ignored in this stub and no sample data is kept,
        /// while Unity's clip also records its channel count.
        /// </summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            AudioClip clip = new AudioClip();
            clip.name = name;
            clip.samples = lengthSamples;
            clip.frequency = frequency;
            return clip;
        }
    }

    // Plays nothing: the play position is worked out from Time.unscaledTime when read, at pitch speed.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool playOnAwake = true;

        [NonSerialized] bool m_Playing;
        [NonSerialized] bool m_Paused;
        [NonSerialized] float m_Position;   // clip position at m_Anchor
        [NonSerialized] float m_Anchor;     // Time.unscaledTime when m_Position was taken
        [NonSerialized] float m_Seek;       // where the next Play starts

        void Awake()
        {
            if (playOnAwake)
            {
                Play();
            }
        }

        public bool isPlaying
        {
            get
            {
                Advance();
                return m_Playing && !m_Paused;
            }
        }

        public float time
        {
            get
            {
                Advance();
                return m_Position;
            }
            set
            {
                Advance();
                m_Seek = value;
                m_Position = value;
                m_Anchor = Time.unscaledTime;
            }
        }

        public void Play()
        {
            if (clip == null)
            {
                return;
            }
            m_Playing = true;
            m_Paused = false;
            m_Position = m_Seek;
            m_Seek = 0f;
            m_Anchor = Time.unscaledTime;
        }

        public void Stop()
        {
            m_Playing = false;
            m_Paused = false;
            m_Position = 0f;
            m_Seek = 0f;
        }

        public void Pause()
        {
            Advance();
            if (m_Playing)
            {
                m_Paused = true;
            }
        }

        public void UnPause()
        {
            if (m_Playing && m_Paused)
            {
                m_Paused = false;
                m_Anchor = Time.unscaledTime;
            }
        }

        // Brings the position up to now; a non-looping clip stops at its end.
        void Advance()
        {
            if (!m_Playing || m_Paused)
            {
                return;
            }
            float now = Time.unscaledTime;
            m_Position += (now - m_Anchor) * pitch;
            m_Anchor = now;
            float length = clip != null ? clip.length : 0f;
            if (m_Position < length)
            {
                return;
            }
            if (loop && length > 0f)
            {
                m_Position %= length;
            }
            else
            {
                Stop();
            }
        }
    }

    /// <summary>
    /// Empty in this stub, while Unity's AudioListener also has static volume and pause settings.
    /// </summary>
    public class AudioListener : Behaviour
    {
    }
}
