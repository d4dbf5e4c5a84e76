using UnityEngine;

/// <summary>
/// Keeps a UI particle effect at the size of its UI root: the particle systems under it are scaled
/// by the object's world scale when it is shown.
/// </summary>
public class ParticleScaleControl : MonoBehaviour
{
    void OnEnable()
    {
        float scale = transform.lossyScale.x;
        foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
        {
            ps.transform.localScale = Vector3.one * scale;
        }
    }
}
