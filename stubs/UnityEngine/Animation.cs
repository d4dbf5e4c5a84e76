// Stand-in for the engine's Animator, Animation and ParticleSystem: they keep the parameters and play state scripts set; nothing moves.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> m_params = new Dictionary<string, object>();
        readonly HashSet<string> m_triggers = new HashSet<string>();

        [field: SerializeField] public float speed { get; set; } = 1f;
        [field: SerializeField] public bool applyRootMotion { get; set; }
        /// <summary>The state last asked for by Play or CrossFade.</summary>
        public string currentState { get; private set; } = "";

        public void Play(string stateName) { currentState = stateName; }
        public void Play(string stateName, int layer) { currentState = stateName; }
        public void Play(string stateName, int layer, float normalizedTime) { currentState = stateName; }
        public void CrossFade(string stateName, float transitionDuration) { currentState = stateName; }
        public void CrossFade(string stateName, float transitionDuration, int layer) { currentState = stateName; }
        /// <summary>
        /// In this stub a trigger stays set until ResetTrigger, whereas in Unity a transition that
        /// uses a trigger consumes it.
        /// </summary>
        public void SetTrigger(string name) { m_triggers.Add(name); }
        public void ResetTrigger(string name) { m_triggers.Remove(name); }
        public void SetBool(string name, bool value) { m_params[name] = value; }
        public bool GetBool(string name) { return m_params.TryGetValue(name, out object v) && v is bool b && b; }
        public void SetInteger(string name, int value) { m_params[name] = value; }
        public int GetInteger(string name) { return m_params.TryGetValue(name, out object v) && v is int i ? i : 0; }
        public void SetFloat(string name, float value) { m_params[name] = value; }
        public float GetFloat(string name) { return m_params.TryGetValue(name, out object v) && v is float f ? f : 0f; }
    }

    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class Animation : Behaviour
    {
        string m_playing;

        [field: SerializeField] public bool playAutomatically { get; set; } = true;
        [field: SerializeField] public WrapMode wrapMode { get; set; }
        public bool isPlaying { get { return m_playing != null; } }
        public bool IsPlaying(string name) { return m_playing == name; }
        /// <summary>
        /// This stub always returns true, even with no clip, whereas Unity's Animation.Play returns
        /// false when there is nothing to play.
        /// </summary>
        public bool Play() { m_playing = ""; return true; }
        public bool Play(string animation) { m_playing = animation; return true; }
        public void CrossFade(string animation) { m_playing = animation; }
        public void CrossFade(string animation, float fadeLength) { m_playing = animation; }
        public void Stop() { m_playing = null; }
        public void Stop(string name) { if (m_playing == name) m_playing = null; }
        public void Rewind() { }
        public void Sample() { }
    }

    public class ParticleSystem : Component
    {
        [SerializeField] float m_Duration = 5f;
        [SerializeField] bool m_Loop = true;
        [SerializeField] bool m_PlayOnAwake = true;
        bool m_playing, m_paused;

        public float duration { get { return m_Duration; } }
        public bool loop { get { return m_Loop; } set { m_Loop = value; } }
        public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }
        /// <summary>
        /// In this stub nothing advances time, so playback never ends on its own: a system that
        /// does not loop keeps isPlaying true past its duration, and particleCount stays 0.
        /// </summary>
        public bool isPlaying { get { return m_playing && !m_paused; } }
        public bool isPaused { get { return m_paused; } }
        public bool isStopped { get { return !m_playing; } }
        public int particleCount { get { return 0; } }

        public void Play() { Play(true); }
        public void Play(bool withChildren) { m_playing = true; m_paused = false; if (withChildren) Children(p => p.Play(false)); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { m_playing = false; m_paused = false; if (withChildren) Children(p => p.Stop(false)); }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { if (m_playing) m_paused = true; if (withChildren) Children(p => p.Pause(false)); }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { }

        void Children(System.Action<ParticleSystem> act)
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) act(p);
        }
    }
}
