using UnityEngine;
using UnityCommon;

/// <summary>
/// Base of the views that show one wing: its model under m_modelRoot and its level sprite.
/// </summary>
public class UIWingInfo : MonoBehaviour
{
    [SerializeField]
    protected Transform m_modelRoot;

    protected WingDef m_wingDef;
    private Wing m_model;

    /// <summary>
    /// Shows this wing; the model is rebuilt only when the wing changes.
    /// </summary>
    public void SetWing(WingDef wing)
    {
        if (wing == null || (m_wingDef != null && m_wingDef.m_id == wing.m_id && m_model != null))
            return;
        m_wingDef = wing;
        if (m_model != null)
            Destroy(m_model.gameObject);
        m_model = GameUnitCreater.CreateGameUnit<Wing>();
        m_model.m_resourceName = wing.m_meshName;
        m_model.transform.parent = m_modelRoot != null ? m_modelRoot : transform;
        m_model.transform.localPosition = Vector3.zero;
        m_model.transform.localScale = Vector3.one;
        m_model.gameObject.layer = LayerDefault.UILayer;
    }

    /// <summary>
    /// The level's number sprite ("wing_lv" and the level).
    /// </summary>
    public void SetLevel(UISprite sprite, int level)
    {
        sprite.spriteName = "wing_lv" + level;
        sprite.MakePixelPerfect();
    }
}
