/*
 * Camp selection panel shell that loads its resource on Start. IsShield returns true here, unlike
 * the other panels in this folder.
 */
using UnityEngine;
using SingleInstance;

public class UISeleteCamp : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    const string Name = "UISeleteCamp";


    void Start()
    {
        name = Name;
        InitResource(Name, MeshInitOver);
    }
    public override bool IsShield()
    {
		return true;
    }
    public override void Show()
    {
        base.Show(); 
    }
    public override void Hide()
    {
        base.Hide();
    }
    void MeshInitOver(bool b)
    {
    }

}
