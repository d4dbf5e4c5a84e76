using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pools of scene units by resource name under one scene root: each pool parks its idle units
/// under the root's child "Set [NAME]". The root belongs to the scene and goes with it; the next
/// use makes a new one.
/// </summary>
public class PoolManager : SingleInstance<PoolManager>
{
    private Transform m_root;
    private Dictionary<string, object> m_pools = new Dictionary<string, object>();

    public Transform root
    {
        get
        {
            if (m_root == null)
            {
                m_root = new GameObject("PoolRoot").transform;
                m_pools.Clear();
            }
            return m_root;
        }
    }

    /// <summary>
    /// A unit of the resource: an idle one of its pool, or a new one.
    /// </summary>
    public T Spawn<T>(string name) where T : UnitBase
    {
        return GetPool<T>(name).Get();
    }

    /// <summary>
    /// Gives a spawned unit back to its pool.
    /// </summary>
    public void Despawn<T>(T unit) where T : UnitBase
    {
        GetPool<T>(unit.m_resourceName).Release(unit);
    }

    GameUnitBasePool<T> GetPool<T>(string name) where T : UnitBase
    {
        Transform parent = root;
        object pool;
        if (!m_pools.TryGetValue(name, out pool))
        {
            GameUnitBasePool<T> unitPool = new GameUnitBasePool<T>(name);
            unitPool.m_poolObject.name = "Set [" + name + "]";
            unitPool.m_poolObject.transform.parent = parent;
            pool = unitPool;
            m_pools.Add(name, pool);
        }
        return (GameUnitBasePool<T>)pool;
    }
}
