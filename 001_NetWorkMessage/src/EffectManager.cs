using UnityEngine;
using UnityCommon;

/// <summary>
/// Plays particle effects by resource name.
/// </summary>
public class EffectManager : SingleInstance<EffectManager>
{
    /// <summary>
    /// A new effect of the resource, at the scene's origin at the given size; it starts loading and
    /// plays when loaded.
    /// </summary>
    public T Play<T>(string name, float scale = 1f) where T : ParticleSystemBase
    {
        T effect = GameUnitCreater.CreateGameUnit<T>();
        effect.m_resourceName = name;
        effect.name = name;
        effect.transform.localScale = Vector3.one * scale;
        return effect;
    }
}
