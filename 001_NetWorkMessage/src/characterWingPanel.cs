/*
 * Shows the equipped wing's name, mirrored in a back label, and its level whenever the panel is
 * enabled, and switches from the character view to the wing window.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using SingleInstance;

public class characterWingPanel : UIWingInfo {
  
    [SerializeField]
    private UILabel m_name;

    [SerializeField]
    private UILabel m_nameBack;

    [SerializeField]
    private UISprite m_level;
  
    void OnEnable()
    {
        WingDef m_wing = SingleInstance<WingDefManager>.instance.GetDataByID(SingleInstance<GameGlobalData>.instance.playerData.m_info.m_wings);
        // An unknown wing id leaves all labels untouched.
        if (m_wing == null)
        {
            return;
        }
        SetWing(m_wing);
        m_name.text = SingleInstance<LanguageManager>.instance.GetValueById(m_wing.m_name);
        m_nameBack.text = SingleInstance<LanguageManager>.instance.GetValueById(m_wing.m_name);       
        SetLevel(m_level, m_wing.m_level);      
    }

    public void Open()
    {
        // Closes the character window before opening the wing window, both with the same show
        // style.
        SingleInstance<UIManager>.instance.CloseUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal);
        SingleInstance<UIManager>.instance.OpenUI<UIWing>(PanelShowStyle.CenterScaleBigNomal);
    }
}
