using UnityEngine;

/// <summary>
/// Puts the renderers under its object (the particle effects of a model or effect shown in a
/// panel) into one render queue, so they sort with the panel's widgets.
/// </summary>
public class ParticleRenderQueue : MonoBehaviour
{
    [SerializeField]
    private int m_renderQueue = 3000;

    public int renderQueue
    {
        get { return m_renderQueue; }
        set
        {
            m_renderQueue = value;
            Apply();
        }
    }

    void Start()
    {
        Apply();
    }

    private void Apply()
    {
        foreach (Renderer renderer in GetComponentsInChildren<Renderer>(true))
        {
            foreach (Material material in renderer.materials)
            {
                material.renderQueue = m_renderQueue;
            }
        }
    }
}
