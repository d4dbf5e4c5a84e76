// Stand-in for UnityEngine.MonoBehaviour: script life cycle state, coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken;
        internal bool m_enableCalled;   // OnEnable ran and OnDisable not yet: the behaviour gets updates
        internal bool m_started;
        internal bool m_ended;          // OnDestroy ran (or the behaviour was destroyed before waking)
        internal readonly List<Coroutine> m_coroutines = new List<Coroutine>();

        /// <summary>
        /// Starts out false in this stub, unlike Unity, where useGUILayout defaults to true.
        /// </summary>
        public bool useGUILayout { get; set; }

        public static void print(object message) { Debug.Log(message); }

        // ---- coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutineInternal(routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Life.FindMethod(GetType(), methodName, value);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine = (IEnumerator)Life.Invoke(this, m, m.GetParameters().Length == 0 ? null : new[] { value });
            return StartCoroutineInternal(routine, methodName);
        }
        Coroutine StartCoroutineInternal(IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (m_gameObject == null || !m_gameObject.IsLive)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(this, routine, methodName);
            m_coroutines.Add(co);
            EngineHost.s_coroutines.Add(co);
            co.Step();
            return co;
        }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in m_coroutines.ToArray()) if (co.m_root == routine) co.Stop();
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null && routine.m_owner == this) routine.Stop(); }
        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine co in m_coroutines.ToArray()) if (co.m_methodName == methodName) co.Stop();
        }
        public void StopAllCoroutines()
        {
            foreach (Coroutine co in m_coroutines.ToArray()) co.Stop();
        }

        // ---- Invoke ----
        public void Invoke(string methodName, float time) { EngineHost.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineHost.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { EngineHost.s_invokes.RemoveAll(i => i.m_owner == this); }
        public void CancelInvoke(string methodName) { EngineHost.s_invokes.RemoveAll(i => i.m_owner == this && i.m_method == methodName); }
        public bool IsInvoking() { return EngineHost.s_invokes.Exists(i => i.m_owner == this); }
        public bool IsInvoking(string methodName) { return EngineHost.s_invokes.Exists(i => i.m_owner == this && i.m_method == methodName); }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    /// <summary>A running coroutine: a stack of nested enumerators and what the top one waits for.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal enum Phase { Frame, EndOfFrame, Fixed }
        internal readonly MonoBehaviour m_owner;
        internal readonly IEnumerator m_root;
        internal readonly string m_methodName;
        readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal bool m_done;
        internal Phase m_phase;
        object m_wait;            // Coroutine, AsyncOperation or WWW waited for
        float m_resumeAt;         // scaled time for WaitForSeconds
        int m_readyFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_owner = owner;
            m_root = routine;
            m_methodName = methodName;
            m_stack.Push(routine);
        }

        internal void Stop()
        {
            m_done = true;
            m_owner.m_coroutines.Remove(this);
        }

        internal bool Ready(Phase phase)
        {
            if (m_done || phase != m_phase || Time.frameCount < m_readyFrame) return false;
            if (m_wait is Coroutine c) return c.m_done;
            if (m_wait is AsyncOperation op) return op.isDone;
            if (m_wait is WWW www) return www.isDone;
            return Time.time >= m_resumeAt;
        }

        internal void Step()
        {
            while (!m_done)
            {
                IEnumerator top = m_stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Stop(); return; }
                if (m_done) return;
                if (!more)
                {
                    m_stack.Pop();
                    if (m_stack.Count == 0) { Stop(); return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { m_stack.Push(nested); continue; }
                m_wait = null;
                m_resumeAt = 0f;
                m_phase = Phase.Frame;
                m_readyFrame = Time.frameCount + 1;
                if (y is WaitForSeconds ws) m_resumeAt = Time.time + ws.m_Seconds;
                else if (y is WaitForEndOfFrame) { m_phase = Phase.EndOfFrame; m_readyFrame = EngineHost.s_inEndOfFrame ? Time.frameCount + 1 : Time.frameCount; }
                else if (y is WaitForFixedUpdate) m_phase = Phase.Fixed;
                else if (y is Coroutine || y is AsyncOperation || y is WWW) m_wait = y;
                return;
            }
        }
    }
}
