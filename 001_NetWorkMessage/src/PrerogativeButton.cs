using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tab of the copy panel for the prerogative copy. Choosing it unselects the other tabs (the copy
/// refresh with this tab's kind) and opens the prerogative panel.
/// </summary>
public class PrerogativeButton : MonoBehaviour
{
    [SerializeField]
    private UILabel m_label;
    [SerializeField]
    private UISprite m_sprite;
    [SerializeField]
    private PrerogativeClo m_clo;

    void Awake()
    {
        ResetBtnState();
        UIEventManager.instance.AddEvent<List<CopyMap>, short, int>(UIEventEnum.CopyMap_Refresh, Ref);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<List<CopyMap>, short, int>(UIEventEnum.CopyMap_Refresh, Ref);
    }

    public void Click()
    {
        UIEventManager.instance.OnEvent<List<CopyMap>, short, int>(UIEventEnum.CopyMap_Refresh, new List<CopyMap>(), PrerogativeClo.Kind, UICopy.m_rowIndex);
        m_sprite.spriteName = "1button_mingcheng1";
        m_sprite.MakePixelPerfect();
        Helpers.Instance.SetLableAttribute(m_label, LabelStyle.TopTabSelect, 0);
        m_clo.ShowPanel();
    }

    public void ResetBtnState()
    {
        m_sprite.spriteName = "1button_mingcheng2";
        m_sprite.MakePixelPerfect();
        Helpers.Instance.SetLableAttribute(m_label, LabelStyle.TopTabUnSelect, 0);
    }

    private void Ref(List<CopyMap> list, short index, int rowIndex)
    {
        if (index != PrerogativeClo.Kind)
        {
            ResetBtnState();
        }
    }
}
