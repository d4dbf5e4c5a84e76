using System.Collections.Generic;
using UnityCommon.ResLoader;

/// <summary>
/// Runs one loader per path: requesters of the same path share it. Each frame every loader is
/// worked; a loader given up with RemoveLoader is released once it has finished.
/// </summary>
public class LoaderManager : MonoSingleInstanceDontDestroy<LoaderManager>
{
    private Dictionary<string, IWorkBase> m_workers = new Dictionary<string, IWorkBase>();
    private List<IWorkBase> m_removed = new List<IWorkBase>();

    public T AddLoader<T>(string path, LoaderRequirement<T>.LoaderSuccess success, LoaderRequirement<T>.LoaderError error) where T : LoaderBase, new()
    {
        IWorkBase work;
        LoaderWorker<T> worker = null;
        if (m_workers.TryGetValue(path, out work))
            worker = work as LoaderWorker<T>;
        if (worker == null)
        {
            // A path loaded before with another loader type gets a loader of the asked type.
            if (work != null)
                RemoveLoader(path);
            worker = new LoaderWorker<T>(path);
            m_workers.Add(path, worker);
        }
        worker.AddCreater(success, error);
        return worker.GetData();
    }

    public void RemoveLoader(string path)
    {
        IWorkBase work;
        if (m_workers.TryGetValue(path, out work))
        {
            work.NoUse();
            m_workers.Remove(path);
            m_removed.Add(work);
        }
    }

    public void Clear()
    {
        foreach (IWorkBase work in m_workers.Values)
            work.Release();
        foreach (IWorkBase work in m_removed)
            work.Release();
        m_workers.Clear();
        m_removed.Clear();
    }

    void Update()
    {
        foreach (IWorkBase work in new List<IWorkBase>(m_workers.Values))
            work.Work();

        for (int i = m_removed.Count - 1; i >= 0; --i)
        {
            m_removed[i].Work();
            if (m_removed[i].IsNeedDelete())
            {
                m_removed[i].Release();
                m_removed.RemoveAt(i);
            }
        }
    }
}
