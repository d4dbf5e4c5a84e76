/*
 * Panel for the rename dialog. It loads its resource and passes the item to the ChangeName
 * content. The item may arrive before or after loading finishes.
 */
using UnityEngine;
using SingleInstance;

public class UIChangeName:UIPanelBase<UIPanelControl,UIDataInfoBase>
{
    const string Name = "UIChangeName";

    private ChangeName m_changename;
    private Item m_item;
    private bool m_init;
    void Start()
    {
        this.name = Name;
        InitResource(Name, InitMeshFinish); 
    }

    void OnDestroy()
    {
        m_init = false;
    }
    
    void InitMeshFinish(bool state)
    {
        if (state)
        {
            // The content is found as a child named after the panel plus "(Clone)".
            m_changename = this.transform.FindChild(string.Format("{0}(Clone)", Name)).GetComponent<ChangeName>();
            m_init = true;
            m_changename.Init(m_item);
        }
    }

    public void ShowGoodsTips(Item _item)
    {
        m_item = _item;
        // Before loading finishes, the item is only stored, and InitMeshFinish applies it later.
        if (m_init)
        {
            m_changename.Init(m_item);
        }
    }

    public override void Show()
    {
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
    }

    public override bool IsShield()
    {
        return false;
    }
}
