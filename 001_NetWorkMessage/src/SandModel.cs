/*
 * Dresses a model by name at Start through the inherited SetClothes. Once SetClothesOver reports
 * completion, it makes the model a normalized child of its parent: it resets the local transform
 * of itself and its first child, copies the parent's layer down the hierarchy, removes the
 * NavMeshAgent and shadow casting, and toggles the "light" effect. Set modelName before Start and
 * bEffect before SetClothesOver, because those are their only readers.
 */
using UnityEngine;

public class SandModel : PlayerBase
{
    private string m_modelName = string.Empty;
    private bool m_bEffect = true;
    
    public string modelName
    {
        set { m_modelName = value; }
    }

    public bool bEffect
    {
        set { m_bEffect = value; }
    }
    
	// Use this for initialization
	void Start ()
    {
        SetClothes(m_modelName);
    }
    public override void SetClothesOver(bool complete)
    {
        if (complete)
        {
            // Instantiate appends "(Clone)" to object names, so a mesh controller named
            // "Hero(Clone)" gives this object the name "Hero".
            transform.name = m_meshController.name.Replace("(Clone)", string.Empty);
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.Euler(Vector3.zero);
            transform.localScale = Vector3.one;
            if( transform.childCount > 0 )
            {
                transform.GetChild(0).localPosition = Vector3.zero;
                transform.GetChild(0).localRotation = Quaternion.Euler(Vector3.zero);
                transform.GetChild(0).localScale = Vector3.one;
            }
            
            // This runs before the light toggle below, so the SetActive(m_bEffect) call there
            // decides the final state of that object, even though SetLayer deactivates particle
            // systems.
            SetLayer(transform.parent.gameObject.layer, true);
            
            Destroy(gameObject.GetComponent<NavMeshAgent>());
            
            SkinnedMeshRenderer skinnedMeshRenderer = transform.GetComponentInChildren<SkinnedMeshRenderer>();
            if ( skinnedMeshRenderer != null )
            { 
                skinnedMeshRenderer.castShadows = false;
            }

            if( transform.childCount > 0 )
            {
                Transform effect = transform.GetChild(0).FindChild("light");
                if (effect != null)
                {
                    effect.gameObject.SetActive(m_bEffect);
                }
            }
        }
    }

    void SetLayer(int layer ,bool isIncludeChild = false)
    {
        gameObject.layer = layer;
        if (isIncludeChild)
        {
            Transform[] tr = gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform child in tr)
            {
                child.gameObject.layer = layer;
            }
        }
        ParticleSystem[] particles = gameObject.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem child in particles)
        {
            child.gameObject.SetActive(false);
        }
    }
}
