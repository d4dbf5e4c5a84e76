// Stand-in for the engine's script life cycle: finds and calls Awake/OnEnable/Start/Update/... by reflection.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Life
    {
        internal enum Msg { Awake, OnEnable, Start, Update, LateUpdate, FixedUpdate, OnDisable, OnDestroy, Count }

        static readonly Dictionary<Type, MethodInfo[]> s_messages = new Dictionary<Type, MethodInfo[]>();
        static readonly Dictionary<(Type, string, Type), MethodInfo> s_named = new Dictionary<(Type, string, Type), MethodInfo>();
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static MethodInfo Message(MonoBehaviour mb, Msg msg)
        {
            Type type = mb.GetType();
            if (!s_messages.TryGetValue(type, out MethodInfo[] ms))
            {
                ms = new MethodInfo[(int)Msg.Count];
                for (int i = 0; i < ms.Length; i++)
                {
                    MethodInfo m = FindMethod(type, ((Msg)i).ToString(), null);
                    ms[i] = m != null && m.GetParameters().Length == 0 ? m : null;
                }
                s_messages[type] = ms;
            }
            return ms[(int)msg];
        }

        /// <summary>The instance method of that name (any access, base classes included) taking no argument or one the value fits.</summary>
        internal static MethodInfo FindMethod(Type type, string name, object arg)
        {
            Type argType = arg?.GetType();
            var key = (type, name, argType);
            if (s_named.TryGetValue(key, out MethodInfo found)) return found;
            MethodInfo none = null, one = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(Flags))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 && none == null) none = m;
                    else if (ps.Length == 1 && one == null && (argType == null ? !ps[0].ParameterType.IsValueType || arg == null : ps[0].ParameterType.IsAssignableFrom(argType))) one = m;
                }
            found = arg != null ? one ?? none : none ?? one;
            s_named[key] = found;
            return found;
        }

        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
            return null;
        }

        internal static void Call(MonoBehaviour mb, Msg msg)
        {
            MethodInfo m = Message(mb, msg);
            if (m == null) return;
            object r = Invoke(mb, m, null);
            // Awake and OnEnable are also started as coroutines here when they return an
            // enumerator, unlike Unity, where Awake and OnEnable cannot act as coroutines.
            if (r is System.Collections.IEnumerator e && (msg == Msg.Start || msg == Msg.Awake || msg == Msg.OnEnable)) mb.StartCoroutine(e);
        }

        internal static void AwakeAndEnable(MonoBehaviour mb)
        {
            if (mb.m_destroyed) return;
            if (!mb.m_awoken)
            {
                mb.m_awoken = true;
                EngineHost.s_behaviours.Add(mb);
                Call(mb, Msg.Awake);
            }
            if (mb.enabled && !mb.m_enableCalled && !mb.m_destroyed && mb.m_gameObject.IsLive)
            {
                mb.m_enableCalled = true;
                Call(mb, Msg.OnEnable);
            }
        }

        internal static void Disable(MonoBehaviour mb)
        {
            if (!mb.m_enableCalled) return;
            mb.m_enableCalled = false;
            Call(mb, Msg.OnDisable);
        }

        internal static void EnabledChanged(MonoBehaviour mb, bool enabled)
        {
            if (!mb.m_awoken) return;
            if (enabled) AwakeAndEnable(mb);
            else Disable(mb);
        }

        /// <summary>The object became live (active in the scene) or stopped being live.</summary>
        internal static void LiveChanged(GameObject go, bool live)
        {
            if (live) Activate(go);
            else Deactivate(go);
        }

        static void Activate(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
            {
                if (!go.IsLive) return;
                if (c is MonoBehaviour mb) AwakeAndEnable(mb);
            }
            foreach (Transform child in go.m_transform.m_children.ToArray())
                if (child.m_gameObject.IsLive) Activate(child.m_gameObject);
        }

        static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
                if (c is MonoBehaviour mb)
                {
                    mb.StopAllCoroutines();
                    Disable(mb);
                }
            foreach (Transform child in go.m_transform.m_children.ToArray())
                if (child.m_gameObject.m_activeSelf) Deactivate(child.m_gameObject);
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.m_destroyed) return;
            if (go.IsLive) Deactivate(go);
            Transform t = go.m_transform;
            if (t.m_parent != null) t.m_parent.m_children.Remove(t);
            else EngineHost.s_roots.Remove(go);
            foreach (Transform d in t.SelfAndDescendants())
            {
                foreach (Component c in d.m_gameObject.m_components.ToArray())
                    if (c is MonoBehaviour mb) EndBehaviour(mb);
                foreach (Component c in d.m_gameObject.m_components) c.m_destroyed = true;
                d.m_gameObject.m_destroyed = true;
            }
        }

        internal static void DestroyComponent(Component c)
        {
            if (c.m_destroyed) return;
            if (c is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + c.name + "'. Destroy the GameObject instead.");
                return;
            }
            if (c is MonoBehaviour mb)
            {
                mb.StopAllCoroutines();
                Disable(mb);
                EndBehaviour(mb);
            }
            c.m_destroyed = true;
            c.m_gameObject?.m_components.Remove(c);
        }

        static void EndBehaviour(MonoBehaviour mb)
        {
            if (mb.m_ended) return;
            mb.m_ended = true;
            mb.StopAllCoroutines();
            EngineHost.s_invokes.RemoveAll(i => i.m_owner == mb);
            if (mb.m_awoken) Call(mb, Msg.OnDestroy);
            mb.m_destroyed = true;
            EngineHost.s_behaviours.Remove(mb);
        }
    }
}
