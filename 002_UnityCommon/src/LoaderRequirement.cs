using UnityCommon.ResLoader;

/// <summary>
/// A requester's pair of callbacks on a loader of type T, with the object handed back to them.
/// </summary>
public class LoaderRequirement<T> : IRequirement where T : LoaderBase
{
    public delegate void LoaderSuccess(object o);

    public delegate void LoaderError(object o);

    private LoaderSuccess m_success;
    private LoaderError m_error;
    private object m_o;

    public LoaderRequirement(LoaderSuccess success, LoaderError error, object o)
    {
        m_success = success;
        m_error = error;
        m_o = o;
    }

    public void DoSuccess()
    {
        if (m_success != null)
            m_success(m_o);
    }

    public void DoError()
    {
        if (m_error != null)
            m_error(m_o);
    }
}
