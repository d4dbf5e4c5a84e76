/*
 * A tab button for copy-map list 1. Clicking it raises CopyMap_Refresh with that list, index 1 and
 * UICopy's row index. The button also handles that event in Ref, so any subscriber sees the same
 * index. Index 1 gives the highlighted style and refreshes the CopyList. Any other index restores
 * the plain style.
 */
using UnityEngine;

public class UISingleCopyButton : MonoBehaviour {

    public UILabel m_label;
    public UISprite m_sprite;
    [SerializeField]
    CopyList m_list;

    /// <summary>
    /// The button starts highlighted, before any refresh event arrives.
    /// </summary>
    void Awake() {
        m_sprite.spriteName = "1button_mingcheng1";
        m_sprite.MakePixelPerfect();
        m_label.color = new Color(236.0f / 255, 190.0f / 255, 5.0f / 255);

        // It subscribes in Awake and unsubscribes in OnDestroy, so a destroyed button is not
        // called by later refreshes.
        UIEventManager.instance.AddEvent<System.Collections.Generic.List<CopyMap>,short,int>(UIEventEnum.CopyMap_Refresh, Ref);
    }
    void OnDestroy() {
        UIEventManager.instance.RemoveEvent<System.Collections.Generic.List<CopyMap>, short, int>(UIEventEnum.CopyMap_Refresh, Ref);
    }

    public void Click() {
        UIEventManager.instance.OnEvent<System.Collections.Generic.List<CopyMap>, short, int>(UIEventEnum.CopyMap_Refresh, CopyMapManager.instance.GetList(1), 1,UICopy.m_rowIndex);
        m_sprite.spriteName = "1button_mingcheng1";
        m_sprite.MakePixelPerfect();
        m_label.color = new Color(238.0f / 255, 201.0f / 255, 102.0f / 255);
    }

    public void Ref(System.Collections.Generic.List<CopyMap> list,short index,int rowIndex) {
        if (index == 1) {
            m_sprite.spriteName = "1button_mingcheng1";
            m_sprite.MakePixelPerfect();
            m_label.color = new Color(238.0f / 255, 201.0f / 255, 102.0f / 255);
            m_list.Ref(list, rowIndex);
        }
        else {
            m_sprite.spriteName = "1button_mingcheng2";
            m_sprite.MakePixelPerfect();
            m_label.color = new Color(226.0f / 255, 226.0f / 255, 226.0f / 255);
        }
    }
}
