using System.Collections.Generic;

namespace Common.Pool
{
    /// <summary>
    /// Keeps released objects to hand them out again: Get reuses an idle one (or creates one) and
    /// shows it; Release hides it and keeps it.
    /// </summary>
    public abstract class Pool<T> : IPool where T : class
    {
        private readonly Stack<T> m_idle = new Stack<T>();

        protected abstract T Create();

        protected abstract void Hide(T t);

        protected abstract void Show(T t);

        public int IdleCount
        {
            get { return m_idle.Count; }
        }

        public T Get()
        {
            T t = m_idle.Count > 0 ? m_idle.Pop() : Create();
            Show(t);
            return t;
        }

        public void Release(T t)
        {
            if (t == null || m_idle.Contains(t))
                return;
            Hide(t);
            m_idle.Push(t);
        }

        public void Clear()
        {
            m_idle.Clear();
        }
    }
}
