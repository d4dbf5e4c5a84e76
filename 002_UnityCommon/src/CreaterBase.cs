using System.IO;
using UnityEngine;
using UnityCommon.ResLoader;

/// <summary>
/// Loads the resource a unit needs by its key in ResourcePathList: from Resources, or, when the
/// override list put a newer file in persistent storage, from that file. Subclasses turn the loaded
/// data into the unit's mesh or clip in the success handlers.
/// </summary>
public abstract class CreaterBase
{
    protected string m_resourceName;
    protected GameObject m_root;
    protected GameObject m_mesh;
    protected System.Action<bool> m_action;
    protected bool m_isUsing = true;

    private ResourceCreater m_resourceCreater;

    public CreaterBase(string resourceName, GameObject root, System.Action<bool> action = null)
    {
        m_resourceName = resourceName;
        m_root = root;
        m_action = action;

        ResourceFileInfo info = ResourcePathHelper.GetPath(resourceName);
        if (info == null)
        {
            m_isUsing = false;
            if (m_action != null)
                m_action(false);
            return;
        }

        string file = Application.persistentDataPath + "/" + info.Path;
        if (File.Exists(file))
            ResourceSystem.CreateResource<WWWCreater, WWWLoader>("file://" + file, WWWLoadSuccess, WWWLoadError, null);
        else
            m_resourceCreater = ResourceSystem.CreateResource<ResourceCreater, ResourceLoader>(info.Path, ResourceLoadSuccess, ResourceLoadError, null);
    }

    protected abstract void ResourceLoadSuccess(ResourceCreater creater, object o);

    protected abstract void WWWLoadSuccess(WWWCreater creater, object o);

    protected virtual void ResourceLoadError(ResourceCreater creater, object o)
    {
        if (m_isUsing && m_action != null)
            m_action(false);
    }

    protected virtual void WWWLoadError(WWWCreater creater, object o)
    {
        if (m_isUsing && m_action != null)
            m_action(false);
    }

    /// <summary>
    /// The unit no longer wants the result (it was destroyed while loading).
    /// </summary>
    public void NoUsed()
    {
        m_isUsing = false;
    }

    /// <summary>
    /// Gives back the use of the shared resource that the created mesh held, so an unused resource
    /// can be freed.
    /// </summary>
    public void RemoveLoaderCount()
    {
        // A mesh made from a Resources load took one use in Create (WWW loads take none); the mesh
        // may be destroyed already, so the reference itself is tested.
        if ((object)m_mesh != null && m_resourceCreater != null && m_resourceCreater.GetLoader() != null)
            m_resourceCreater.GetLoader().SubCount();
        m_mesh = null;
        NoUsed();
    }
}
