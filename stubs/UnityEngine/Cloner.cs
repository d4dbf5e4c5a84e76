// Stand-in for the engine's Instantiate: copies a GameObject tree with its components' serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        /// <summary>
        /// Nested values deeper than this are copied as null; Unity's serializer limit is 10
        /// levels.
        /// </summary>
        const int MaxDepth = 7;
        static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();

        internal static Object Clone(Object original, Transform parent, bool worldStays, Vector3? position, Quaternion? rotation)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if ((object)srcGo == null) return CloneAsset(original);

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<(Component, Component)> pairs = new List<(Component, Component)>();
            Transform src = srcGo.transform;
            GameObject root = CloneTree(src, null, map, pairs);
            root.name = srcGo.name + "(Clone)";
            foreach (var (from, to) in pairs) CopyFields(from, to, map, 0);

            Transform t = root.transform;
            if (parent != null)
            {
                t.m_parent = parent;
                parent.m_children.Add(t);
                if (worldStays)
                {
                    t.position = src.position;
                    t.rotation = src.rotation;
                }
            }
            else
            {
                t.m_localPosition = src.position;
                t.m_localRotation = src.rotation;
            }
            root.m_isAsset = false;
            if (parent == null) EngineHost.s_roots.Add(root);
            if (position.HasValue) t.position = position.Value;
            if (rotation.HasValue) t.rotation = rotation.Value;
            if (root.IsLive) Life.LiveChanged(root, true);
            return map[original];
        }

        // Builds the copy's objects and components (constructors run, no life-cycle messages yet).
        static GameObject CloneTree(Transform src, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            GameObject s = src.gameObject;
            GameObject go = new GameObject(s.name, true);
            go.m_activeSelf = s.m_activeSelf;
            go.layer = s.layer;
            go.tag = s.tag;
            go.isStatic = s.isStatic;
            Transform t = go.transform;
            t.m_localPosition = src.m_localPosition;
            t.m_localRotation = src.m_localRotation;
            t.m_localScale = src.m_localScale;
            if (parent != null)
            {
                go.m_isAsset = false;
                t.m_parent = parent;
                parent.m_children.Add(t);
            }
            map[s] = go;
            map[src] = t;
            foreach (Component c in s.m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_gameObject = go;
                go.m_components.Add(copy);
                map[c] = copy;
                pairs.Add((c, copy));
            }
            foreach (Transform child in src.m_children) CloneTree(child, t, map, pairs);
            return go;
        }

        static Object CloneAsset(Object original)
        {
            Object copy = original is Material m ? new Material(m) : (Object)Activator.CreateInstance(original.GetType(), true);
            if (!(original is Material)) CopyFields(original, copy, null, 0);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        /// <summary>The fields the engine serializes: public or [SerializeField], not static, const, readonly or [NonSerialized], of a serializable type; base classes included.</summary>
        internal static FieldInfo[] SerializedFields(Type type)
        {
            lock (s_fields)
            {
                if (s_fields.TryGetValue(type, out FieldInfo[] found)) return found;
                List<FieldInfo> list = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(Object) && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && IsSerializable(f.FieldType))
                            list.Add(f);
                return s_fields[type] = list.ToArray();
            }
        }

        internal static bool IsSerializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableElement(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableElement(t.GetGenericArguments()[0]);
            if (t.IsValueType && t.Assembly == typeof(Object).Assembly) return true;
            return IsPlainSerializable(t);
        }
        static bool IsSerializableElement(Type t)
        {
            return !t.IsArray && !(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) && IsSerializable(t);
        }
        /// <summary>A [Serializable] class or struct of the scripts' own (not a delegate, interface or abstract class).</summary>
        internal static bool IsPlainSerializable(Type t)
        {
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !t.IsInterface && !typeof(Delegate).IsAssignableFrom(t)
                && (t.IsValueType || (!t.IsPrimitive && t.Namespace != "System" && t.Namespace?.StartsWith("System.") != true));
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in SerializedFields(from.GetType()))
                f.SetValue(to, CloneValue(f.GetValue(from), f.FieldType, map, depth));
        }

        static object CloneValue(object v, Type declared, Dictionary<Object, Object> map, int depth)
        {
            // A null value stays null in the copy, unlike Unity, whose serializer gives a null
            // field of a [Serializable] class a new instance.
            if (v == null) return null;
            if (v is Object o) return map != null && map.TryGetValue(o, out Object m) ? m : o;
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || (t.IsValueType && t.Assembly == typeof(Object).Assembly)) return v;
            if (depth >= MaxDepth) return null;
            if (v is Array a)
            {
                Type et = declared.IsArray ? declared.GetElementType() : t.GetElementType();
                Array copy = Array.CreateInstance(et, a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(CloneValue(a.GetValue(i), et, map, depth + 1), i);
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type et = t.GetGenericArguments()[0];
                IList copy = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) copy.Add(CloneValue(e, et, map, depth + 1));
                return copy;
            }
            if (!IsPlainSerializable(t)) return v;
            object obj = New(t);
            CopyFields(v, obj, map, depth + 1);
            return obj;
        }

        internal static object New(Type t)
        {
            if (t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
                return t.IsValueType ? Activator.CreateInstance(t) : RuntimeHelpers.GetUninitializedObject(t);
            return Activator.CreateInstance(t, true);
        }
    }
}
