using UnityEngine;

/// <summary>
/// Panel to pick the item of a quick slot; SetQuickType says which slot is being set (the title
/// shows its number, 1 or 2).
/// </summary>
public class UIQuickItem : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIQuickItem";

    private QuickIndex_Type m_type = QuickIndex_Type.QuickIndex1;

    public QuickIndex_Type quickType
    {
        get { return m_type; }
    }

    void Start()
    {
        name = Name;
        InitResource(Name, InitMeshOver);
    }

    public void SetQuickType(QuickIndex_Type type)
    {
        m_type = type;
        if (m_setOver)
        {
            ShowSlot();
        }
    }

    public void CloseBtnCallBack(GameObject sender)
    {
        UIManager.instance.CloseUI<UIQuickItem>(PanelShowStyle.Nomal);
    }

    private void InitMeshOver(bool b)
    {
        if (b)
        {
            UIEventListener.Get(transform.FindChild(Name + "(Clone)/Close").gameObject).onClick = CloseBtnCallBack;
            ShowSlot();
        }
    }

    private void ShowSlot()
    {
        UILabel title = transform.FindChild(Name + "(Clone)/Title").GetComponent<UILabel>();
        title.text = ((int)m_type - (int)QuickIndex_Type.QuickIndex1 + 1).ToString();
    }
}
