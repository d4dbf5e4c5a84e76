/*
 * Fills the notice board with every notice's title, heading and content, one per line, from
 * NoticeDataManager. Both Show and MeshSetOver refresh it, so the text is right whichever happens
 * last.
 */
using System.Text;
using UnityEngine;
using SingleInstance;

/// <summary>
/// The notice board: every announcement's title, heading and text; its close button closes it.
/// </summary>
public class UINotice : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UINotice";

    private UILabel m_text;

    void Start()
    {
        base.name = Name;
        InitResource(Name, null);
    }

    public override void Show()
    {
        base.Show();
        Refresh();
    }

    protected override void MeshSetOver()
    {
        m_text = m_meshController.transform.Find("Text").GetComponent<UILabel>();
        UIEventListener.Get(m_meshController.transform.Find("Btn_Close").gameObject).onClick = go =>
        {
            SingleInstance<UIManager>.instance.CloseUI<UINotice>(PanelShowStyle.Nomal);
        };
        base.MeshSetOver();
        Refresh();
    }

    private void Refresh()
    {
        // Show can run before the view is loaded; the label is then still null and MeshSetOver
        // does the refresh later.
        if (m_text == null)
        {
            return;
        }
        StringBuilder text = new StringBuilder();
        foreach (NoticeData notice in SingleInstance<NoticeDataManager>.instance.notice)
        {
            text.AppendLine(notice.title);
            text.AppendLine(notice.contentTitle);
            text.AppendLine(notice.content);
        }
        // TrimEnd drops the line break after the last notice; with no notices the label is empty.
        m_text.text = text.ToString().TrimEnd();
    }
}
