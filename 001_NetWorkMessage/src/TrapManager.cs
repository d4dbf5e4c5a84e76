using System.Collections.Generic;
using UnityEngine;
using SingleInstance;

/// <summary>
/// The traps in view by server id: each shows its effect ("trap_" and its table id) where it lies.
/// </summary>
public class TrapManager : SingleInstance<TrapManager>
{
    Dictionary<long, ParticleSystemBase> m_traps = new Dictionary<long, ParticleSystemBase>();

    public void Add(long id, int trapDataID, Vector3 pos)
    {
        Remove(id);
        ParticleSystemBase effect = SingleInstance<EffectManager>.instance.Play<ParticleSystemBase>("trap_" + trapDataID);
        effect.transform.position = pos;
        m_traps.Add(id, effect);
    }

    public void Remove(long id)
    {
        ParticleSystemBase effect;
        if (m_traps.TryGetValue(id, out effect))
        {
            m_traps.Remove(id);
            if (effect != null)
            {
                Object.Destroy(effect.gameObject);
            }
        }
    }

    public void Clear()
    {
        m_traps.Clear();
    }
}
