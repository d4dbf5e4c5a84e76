/*
 * One category tab. Click stores its category key in StrongInfoManager and broadcasts
 * Ref_StrongTypeSelete, which every tab, this one included, answers through Release by returning
 * to normal.
 */
using UnityEngine;

public class StrongTypeNode : MonoBehaviour
{
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private ScaleButton m_button;

    private int m_index;

    void Awake()
    {
        UIEventManager.instance.AddEvent(UIEventEnum.Ref_StrongTypeSelete, Release);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.Ref_StrongTypeSelete, Release);
    }

    public void Set(string name, int index)
    {
        this.m_index = index;
        m_name.text = name;
    }

    public void Click()
    {
        StrongInfoManager.instance.m_seleteIndex = m_index;
        UIEventManager.instance.OnEvent(UIEventEnum.Ref_StrongTypeSelete);
        // This must follow the broadcast, because the broadcast also resets this tab's own button.
        m_button.ClickState();
    } 

    private void Release()
    {
        m_button.NormalState();
    }

}
