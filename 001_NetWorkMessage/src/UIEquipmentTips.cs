/*
 * Panel wrapper for the equipment suggestion popup. Start loads the resource named
 * UIEquipmentTips, SetItem forwards each worn and new pair to the control or keeps it in m_waiting
 * until loading ends, and Hide clears the control's pending entries.
 */
using UnityEngine;

public class UIEquipmentTips : UIPanelBase<UIEquipmentTipsControl, UIDataInfoBase>
{
    private const string Name = "UIEquipmentTips";
    // Suggestions given before the view has loaded; MeshInitOver shows them.
    private System.Collections.Generic.List<Item[]> m_waiting = new System.Collections.Generic.List<Item[]>();

    void Start()
    {
        this.name = Name;
        this.InitResource(Name, MeshInitOver);
    }

    public override void Show()
    {
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
        this.m_meshController.Clear();
    }

    public void SetItem(Item o, Item n)
    {
        if (this.m_isMeshSetOver)
            this.m_meshController.SetData(o, n);
        else
            m_waiting.Add(new Item[] { o, n });
    }

    private void MeshInitOver(bool b)
    {
        foreach (Item[] pair in m_waiting)
            this.m_meshController.SetData(pair[0], pair[1]);
    }
}
