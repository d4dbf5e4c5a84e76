/*
 * Main camp panel content. When the camp refresh event fires, it refreshes its name list, military
 * level and count sub-panels, then sets the camp title for either of the two camps. Close hides
 * the camp panel and turns the bottom buttons back on.
 */
using System;
using UnityEngine;
using SingleInstance;
public class UICampMeshControl : MonoBehaviour
{
    [SerializeField]
    private UILabel m_campName;
    [SerializeField]
    private UICampCountInterFace m_count;
    [SerializeField]
    private UICampNameList m_name;
    [SerializeField]
    private UICampMilitaryLevel m_level;

    void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Camp_Ref, Ref);
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Camp_Ref, Ref);
    }

    void Ref()
    {
		m_name.Ref();
		m_level.Ref ();
		m_count.Ref();
        // Any other camp ID leaves the title text unchanged.
        if (SingleInstance<CampManager>.instance.m_campID == (int)CampDef.WEI)
        {
            m_campName.text = SingleInstance<LanguageManager>.instance.GetValueById(500001);
        }
		else if (SingleInstance<CampManager>.instance.m_campID == (int)CampDef.SHU)
        {
            m_campName.text = SingleInstance<LanguageManager>.instance.GetValueById(500002);
        }
    }
    public void Close()
    {
        SingleInstance<UIManager>.instance.CloseUI<UICamp>(PanelShowStyle.CenterScaleBigNomal);
		// The flag and the bottom buttons event both get true, the reverse of what the camp
		// selection panel's close sets.
		MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.bIsBottomFlag = true;
		SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, true, null);
    }
}
