/*
 * Tab button for the active skill list. Clicking broadcasts SkillType_Click with
 * SkillType.Actively. Every subscribed button, this one included, then restyles itself: selected
 * when the broadcast type is Actively and unselected otherwise.
 */
using UnityEngine;

public class ActivelySkillButton : MonoBehaviour
{
    public UILabel m_label;
    public UISprite m_bg;
    void Awake()
    {
        // Paired with the removal in OnDestroy, so a destroyed button gets no more click events.
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<SkillType>(UIEventEnum.SkillType_Click, Reset);
    }
    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<SkillType>(UIEventEnum.SkillType_Click, Reset);
    }
    /// <summary>
    /// 重置
    /// </summary>
    /// <param name="type"></param>
    void Reset(SkillType type)
    {
        if (type == SkillType.Actively)
        {
            //选中
            m_bg.spriteName = "1button_mingcheng1";
            // Resizes the background to the native size of the newly set sprite.
            m_bg.MakePixelPerfect();
            SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_label, LabelStyle.TopTabSelect);
        }
        else
        {
            //非当前项
            m_bg.spriteName = "1button_mingcheng2";
            m_bg.MakePixelPerfect();
            SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_label, LabelStyle.TopTabUnSelect);
        }
    }
    public void Click()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.SkillType_Click, SkillType.Actively);
    }
}
