// Stands in for NGUI's EventDelegate: a callback or a target+method pair kept in lists such as onClick/onChange.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
    /// <summary>A value handed to the target's method; obj itself, or its member named field.</summary>
    [Serializable]
    public class Parameter
    {
        public UnityEngine.Object obj;
        public string field;

        /// <summary>
        /// This value is read-only, unlike NGUI's Parameter, whose setter stores a plain value that
        /// its getter returns before any lookup through obj.
        /// </summary>
        public object value
        {
            get
            {
                if (obj == null || string.IsNullOrEmpty(this.field)) return obj;
                Type t = obj.GetType();
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                FieldInfo f = t.GetField(this.field, flags);
                if (f != null) return f.GetValue(obj);
                PropertyInfo p = t.GetProperty(this.field, flags);
                return p != null ? p.GetValue(obj, null) : null;
            }
        }
    }

    public delegate void Callback();

    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;
    [SerializeField] Parameter[] mParameters;
    public bool oneShot = false;

    Callback mCachedCallback;

    public EventDelegate() { }
    public EventDelegate(Callback call) { mCachedCallback = call; }
    public EventDelegate(MonoBehaviour target, string methodName) { mTarget = target; mMethodName = methodName; }

    public MonoBehaviour target { get { return mTarget; } set { mTarget = value; mCachedCallback = null; } }
    public string methodName { get { return mMethodName; } set { mMethodName = value; mCachedCallback = null; } }

    public Parameter[] parameters
    {
        get
        {
            if (mParameters == null) mParameters = new Parameter[0];
            return mParameters;
        }
        set { mParameters = value; }
    }

    public bool isValid { get { return mCachedCallback != null || (mTarget != null && !string.IsNullOrEmpty(mMethodName)); } }

    /// <summary>Calls the callback, or the target's method by name with the parameters' values.</summary>
    public bool Execute()
    {
        if (mCachedCallback != null)
        {
            mCachedCallback();
            return true;
        }
        if (mTarget == null || string.IsNullOrEmpty(mMethodName)) return false;
        int count = mParameters != null ? mParameters.Length : 0;
        for (Type t = mTarget.GetType(); t != null; t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (m.Name != mMethodName || ps.Length != count) continue;
                object[] args = new object[count];
                for (int i = 0; i < count; ++i)
                {
                    args[i] = mParameters[i] != null ? mParameters[i].value : null;
                    // An object picked for a component parameter stands for its component of that type.
                    if (args[i] is GameObject go && typeof(Component).IsAssignableFrom(ps[i].ParameterType))
                        args[i] = go.GetComponent(ps[i].ParameterType);
                }
                m.Invoke(mTarget, args);
                return true;
            }
        }
        Debug.LogError("Could not find method '" + mMethodName + "' on " + mTarget.GetType());
        return false;
    }

    public override bool Equals(object obj)
    {
        if (obj == null) return !isValid;
        if (obj is Callback)
        {
            Callback callback = (Callback)obj;
            return callback.Equals(mCachedCallback);
        }
        EventDelegate del = obj as EventDelegate;
        if (del == null) return false;
        if (mCachedCallback != null || del.mCachedCallback != null) return Equals(mCachedCallback, del.mCachedCallback);
        return mTarget == del.mTarget && string.Equals(mMethodName, del.mMethodName);
    }

    public override int GetHashCode() { return 0; }

    /// <summary>Runs every delegate of the list; one-shot delegates are removed after they ran.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count;)
        {
            EventDelegate del = list[i];
            // Null entries are removed here, while NGUI's Execute skips them and leaves them in
            // the list.
            if (del == null)
            {
                list.RemoveAt(i);
                continue;
            }
            del.Execute();
            if (i >= list.Count) break;
            if (list[i] != del) continue;
            if (del.oneShot)
            {
                list.RemoveAt(i);
                continue;
            }
            ++i;
        }
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        EventDelegate del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        if (list == null) return;
        list.Clear();
        list.Add(del);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot = false)
    {
        if (list == null) return null;
        foreach (EventDelegate d in list)
            if (d != null && d.Equals(callback)) return d;
        EventDelegate del = new EventDelegate(callback);
        del.oneShot = oneShot;
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot = false)
    {
        if (list == null || ev == null) return;
        foreach (EventDelegate d in list)
            if (d != null && d.Equals(ev)) return;
        EventDelegate copy = ev.mCachedCallback != null ? new EventDelegate(ev.mCachedCallback) : new EventDelegate(ev.mTarget, ev.mMethodName);
        // The copy shares ev's parameter array itself, while NGUI gives the copy a new array
        // holding the same Parameter objects.
        copy.mParameters = ev.mParameters;
        copy.oneShot = oneShot;
        list.Add(copy);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i] != null && list[i].Equals(callback))
            {
                list.RemoveAt(i);
                return true;
            }
        }
        return false;
    }
}
