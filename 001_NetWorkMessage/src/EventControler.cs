using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityCommon
{
    /// <summary>
    /// Event hub keyed by T: listeners added under a key with 0 to 3 typed arguments are called
    /// when that key fires with the same argument types. A subclass (UIEventManager for
    /// UIEventEnum...) is a game-wide singleton: Instance/instance and SingleInstance&lt;Sub&gt; give
    /// the same object.
    /// </summary>
    public class EventControler<T>
    {
        private readonly Dictionary<T, List<Delegate>> m_events = new Dictionary<T, List<Delegate>>();

        private static PropertyInfo s_singleton;

        public static EventControler<T> instance
        {
            get
            {
                if (s_singleton == null)
                    s_singleton = FindSingleton();
                return (EventControler<T>)s_singleton.GetValue(null);
            }
        }

        public static EventControler<T> Instance
        {
            get { return instance; }
        }

        // The hub for T is the game's class deriving from EventControler<T>, shared through
        // SingleInstance so both ways of reaching it meet the same listeners.
        static PropertyInfo FindSingleton()
        {
            Type hub = typeof(EventControler<T>);
            foreach (Type t in typeof(EventControler<T>).Assembly.GetTypes())
            {
                if (t.BaseType == typeof(EventControler<T>) && !t.IsAbstract)
                {
                    hub = t;
                    break;
                }
            }
            return typeof(global::SingleInstance<>).MakeGenericType(hub).GetProperty("instance");
        }

        public void AddEvent(T key, Action action) { Add(key, action); }
        public void AddEvent<A>(T key, Action<A> action) { Add(key, action); }
        public void AddEvent<A, B>(T key, Action<A, B> action) { Add(key, action); }
        public void AddEvent<A, B, C>(T key, Action<A, B, C> action) { Add(key, action); }

        public void RemoveEvent(T key, Action action) { Remove(key, action); }
        public void RemoveEvent<A>(T key, Action<A> action) { Remove(key, action); }
        public void RemoveEvent<A, B>(T key, Action<A, B> action) { Remove(key, action); }
        public void RemoveEvent<A, B, C>(T key, Action<A, B, C> action) { Remove(key, action); }

        public void OnEvent(T key)
        {
            foreach (Delegate d in Listeners(key))
                if (d is Action a) a();
        }

        public void OnEvent<A>(T key, A a)
        {
            foreach (Delegate d in Listeners(key))
                if (d is Action<A> f) f(a);
        }

        public void OnEvent<A, B>(T key, A a, B b = default(B))
        {
            foreach (Delegate d in Listeners(key))
                if (d is Action<A, B> f) f(a, b);
        }

        public void OnEvent<A, B, C>(T key, A a, B b, C c)
        {
            foreach (Delegate d in Listeners(key))
                if (d is Action<A, B, C> f) f(a, b, c);
        }

        void Add(T key, Delegate action)
        {
            if (action == null)
                return;
            List<Delegate> list;
            if (!m_events.TryGetValue(key, out list))
            {
                list = new List<Delegate>();
                m_events.Add(key, list);
            }
            list.Add(action);
        }

        void Remove(T key, Delegate action)
        {
            List<Delegate> list;
            if (action != null && m_events.TryGetValue(key, out list))
            {
                // Delegates made from the same method and target compare equal, so a method group
                // passed again removes the listener it added.
                int i = list.IndexOf(action);
                if (i >= 0)
                    list.RemoveAt(i);
            }
        }

        // A copy, so listeners may add or remove listeners while the event runs.
        Delegate[] Listeners(T key)
        {
            List<Delegate> list;
            return m_events.TryGetValue(key, out list) ? list.ToArray() : new Delegate[0];
        }
    }
}
