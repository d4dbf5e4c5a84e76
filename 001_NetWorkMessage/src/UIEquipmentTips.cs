using UnityEngine;

/// <summary>
/// Panel wrapper; data goes to the control, and Hide drops any queued suggestions.
/// </summary>
public class UIEquipmentTips : UIPanelBase<UIEquipmentTipsControl, UIDataInfoBase>
{
    private const string Name = "UIEquipmentTips";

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
        // Clearing on hide stops old suggestions from showing again on the next open.
        this.m_meshController.Clear();
    }

    public void SetItem(Item o, Item n)
    {
        this.m_meshController.SetData(o, n);
    }

    private void MeshInitOver(bool b)
    {
        
    }
}
