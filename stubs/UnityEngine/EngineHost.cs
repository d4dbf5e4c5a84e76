// Stand-in for the engine's player loop: the one entry the host calls each frame, plus the scene's object lists.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> s_roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> s_invokes = new List<Invocation>();
        static readonly List<(Object obj, float at)> s_destroys = new List<(Object, float)>();
        internal static readonly List<AsyncOperation> s_pending = new List<AsyncOperation>();
        internal static bool s_inEndOfFrame;
        static float s_fixedAccum;
        static string s_persistentDataPath;

        internal sealed class Invocation
        {
            internal MonoBehaviour m_owner;
            internal string m_method;
            internal float m_at;
            internal float m_rate;
        }

        /// <summary>The scene's root GameObjects, in creation order (prefab templates are not in the scene).</summary>
        public static IReadOnlyList<GameObject> Roots { get { return s_roots; } }
        /// <summary>Folder Resources.Load reads from; default: the Resources folder next to the program.</summary>
        public static string ResourcesRoot { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");
        /// <summary>Application.persistentDataPath; default: a folder under the user's local data (or temp), created on demand.</summary>
        public static string PersistentDataPath
        {
            get
            {
                if (s_persistentDataPath == null)
                {
                    string baseDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    if (string.IsNullOrEmpty(baseDir)) baseDir = Path.GetTempPath();
                    s_persistentDataPath = Path.Combine(baseDir, "GamePlayer");
                }
                Directory.CreateDirectory(s_persistentDataPath);
                return s_persistentDataPath;
            }
            set { s_persistentDataPath = value; }
        }
        /// <summary>Where Debug.Log and friends write; default: standard error.</summary>
        public static TextWriter Log { get; set; } = Console.Error;
        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested { get; set; }

        /// <summary>Runs one frame of 1/30 s.</summary>
        public static void Frame() { Frame(1f / 30f); }

        /// <summary>Runs one frame: time, FixedUpdate, invokes, Start and Update, coroutines, LateUpdate, end-of-frame coroutines, destroys.</summary>
        public static void Frame(float deltaTime)
        {
            Input.BeginFrame();
            Time.Advance(deltaTime);
            CompletePending();

            s_fixedAccum += Time.deltaTime;
            while (s_fixedAccum >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f)
            {
                s_fixedAccum -= Time.fixedDeltaTime;
                Time.s_inFixed = true;
                ForEachUpdating(Life.Msg.FixedUpdate);
                Time.s_inFixed = false;
                RunCoroutines(Coroutine.Phase.Fixed);
            }

            RunInvokes();

            foreach (MonoBehaviour mb in s_behaviours.ToArray())
                if (mb.m_enableCalled && !mb.m_started && !mb.m_destroyed)
                {
                    mb.m_started = true;
                    Life.Call(mb, Life.Msg.Start);
                }
            ForEachUpdating(Life.Msg.Update);
            RunCoroutines(Coroutine.Phase.Frame);
            NavMeshAgent.MoveAll();
            ForEachUpdating(Life.Msg.LateUpdate);

            s_inEndOfFrame = true;
            RunCoroutines(Coroutine.Phase.EndOfFrame);
            s_inEndOfFrame = false;
            RunDestroys();
        }

        static void ForEachUpdating(Life.Msg msg)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
                if (mb.m_enableCalled && mb.m_started && !mb.m_destroyed && Life.Message(mb, msg) != null) Life.Call(mb, msg);
        }

        static void RunCoroutines(Coroutine.Phase phase)
        {
            foreach (Coroutine co in s_coroutines.ToArray())
                if (co.Ready(phase)) co.Step();
            s_coroutines.RemoveAll(c => c.m_done);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
        {
            s_invokes.Add(new Invocation { m_owner = owner, m_method = method, m_at = Time.time + time, m_rate = rate });
        }

        static void RunInvokes()
        {
            foreach (Invocation inv in s_invokes.ToArray())
            {
                if (!s_invokes.Contains(inv) || Time.time < inv.m_at) continue;
                if (inv.m_rate > 0f) inv.m_at += Math.Max(inv.m_rate, 1e-4f);
                else s_invokes.Remove(inv);
                if (inv.m_owner.m_destroyed) { s_invokes.Remove(inv); continue; }
                var m = Life.FindMethod(inv.m_owner.GetType(), inv.m_method, null);
                if (m == null) Debug.LogError("Trying to Invoke method: " + inv.m_owner.GetType().Name + "." + inv.m_method + " couldn't be called.");
                else if (m.GetParameters().Length == 0) Life.Invoke(inv.m_owner, m, null);
            }
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            s_destroys.Add((obj, Time.time + t));
        }

        static void RunDestroys()
        {
            foreach (var d in s_destroys.ToArray())
            {
                if (Time.time < d.at) continue;
                s_destroys.Remove(d);
                if (d.obj) d.obj.DestroyNow();
            }
        }

        // Level loads and async requests complete at the start of the frame after they were made.
        static void CompletePending()
        {
            foreach (AsyncOperation op in s_pending.ToArray())
            {
                if (Time.frameCount < op.m_readyFrame) continue;
                s_pending.Remove(op);
                op.Complete();
            }
        }

        /// <summary>Ends the program as the engine does: OnApplicationQuit on every awake behaviour, then every object is destroyed.</summary>
        public static void Quit()
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                var m = Life.FindMethod(mb.GetType(), "OnApplicationQuit", null);
                if (!mb.m_destroyed && m != null && m.GetParameters().Length == 0) Life.Invoke(mb, m, null);
            }
            foreach (GameObject go in s_roots.ToArray()) go.DestroyNow();
            QuitRequested = true;
        }

        /// <summary>Destroys every scene object and clears time, queued work, loaded resources and the PlayerPrefs cache.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_roots.ToArray())
            {
                try { go.DestroyNow(); }
                catch (Exception e) { Debug.LogException(e); }
            }
            s_roots.Clear();
            s_behaviours.Clear();
            s_coroutines.Clear();
            s_invokes.Clear();
            s_destroys.Clear();
            s_pending.Clear();
            s_fixedAccum = 0f;
            Time.ResetAll();
            Input.ResetAll();
            Resources.ClearCache();
            PlayerPrefs.ClearCache();
            Camera.s_cameras.Clear();
            NavMeshAgent.s_agents.Clear();
            QuitRequested = false;
        }

        // ---- input the host feeds in ----
        /// <summary>Touches Input reports from now on (empty: none).</summary>
        public static void SetTouches(params Touch[] touches) { Input.s_touches = touches ?? new Touch[0]; }
        /// <summary>Mouse position in screen pixels.</summary>
        public static void SetMousePosition(Vector3 position) { Input.s_mousePosition = position; }
        /// <summary>Holds or releases a mouse button (0 left, 1 right, 2 middle).</summary>
        public static void SetMouseButton(int button, bool held) { Input.s_mouse[button] = held; }
        /// <summary>Holds or releases a key.</summary>
        public static void SetKey(KeyCode key, bool held) { if (held) Input.s_keys.Add(key); else Input.s_keys.Remove(key); }
    }
}
