// Stand-in for the engine's audio components: no sound device; sources keep their settings and play state.
namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

    public class AudioSource : Behaviour
    {
        [SerializeField] AudioClip m_audioClip;
        [SerializeField] float m_Volume = 1f;
        [SerializeField] float m_Pitch = 1f;
        [SerializeField] bool m_Loop;
        [SerializeField] bool m_Mute;
        [SerializeField] bool m_PlayOnAwake = true;
        [SerializeField] float m_MinDistance = 1f;
        [SerializeField] float m_MaxDistance = 500f;
        [SerializeField] AudioRolloffMode m_RolloffMode;
        bool m_playing, m_paused;
        float m_startTime;

        public AudioClip clip { get { return m_audioClip; } set { m_audioClip = value; } }
        public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp01(value); } }
        public float pitch { get { return m_Pitch; } set { m_Pitch = value; } }
        public bool loop { get { return m_Loop; } set { m_Loop = value; } }
        public bool mute { get { return m_Mute; } set { m_Mute = value; } }
        public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }
        public float minDistance { get { return m_MinDistance; } set { m_MinDistance = value; } }
        public float maxDistance { get { return m_MaxDistance; } set { m_MaxDistance = value; } }
        public AudioRolloffMode rolloffMode { get { return m_RolloffMode; } set { m_RolloffMode = value; } }
        [field: SerializeField] public float spatialBlend { get; set; }
        /// <summary>
        /// Counts seconds since Play, pauses included, and keeps growing past the clip's end; Unity
        /// gives the playback position within the clip.
        /// </summary>
        public float time { get { return m_playing ? Time.time - m_startTime : 0f; } }

        /// <summary>Playing until stopped or paused; a clip that doesn't loop ends after its length (placeholder clips are 0 s long).</summary>
        public bool isPlaying
        {
            get
            {
                if (!m_playing || m_paused) return false;
                if (!m_Loop && (m_audioClip == null || time >= m_audioClip.length * (m_Pitch != 0f ? 1f / System.Math.Abs(m_Pitch) : 1f))) m_playing = false;
                return m_playing;
            }
        }

        public void Play()
        {
            m_paused = false;
            m_playing = true;
            m_startTime = Time.time;
        }
        /// <summary>
        /// The delay is ignored and playback starts now; Unity waits first.
        /// </summary>
        public void Play(ulong delay) { Play(); }
        public void Stop() { m_playing = false; m_paused = false; }
        public void Pause() { if (m_playing) m_paused = true; }
        public void UnPause() { m_paused = false; }
        /// <summary>
        /// Both PlayOneShot overloads and both PlayClipAtPoint overloads do nothing here; Unity
        /// plays the clip.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
