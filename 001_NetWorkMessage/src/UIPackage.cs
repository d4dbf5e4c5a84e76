/*
 * Opens the package panel in one of several left-menu modes. The mode lives in
 * Helpers.instance.CURRENT_PACKAGELEFT, which the load callback, SetPackage and the close handler
 * read, and which item slots also use to decide what a click does.
 */
using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;

public class UIPackage : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    const string Name = "UIPackage";

    characterEquipPanel m_equipPanel = null;
    // Use this for initialization
    void Start()
    {
        name = Name;
        InitResource(Name, InitResourcesOver);
    }
    /// <summary>
    /// 包裹类型
    /// </summary>
    /// <param name="menu"></param>
    public void ShowPackage(PackageLeftMenu menu)
    {
        if( m_equipPanel != null ){
            m_equipPanel.OnShow(menu);
            SetPackage();
        }
        else {
            // Before loading finishes, the mode is only stored; InitResourcesOver reads it back
            // and shows it.
            Helpers.instance.CURRENT_PACKAGELEFT = menu;
        }
    }

    void SetPackage()
    {
        PackageLeftMenu curPackage = Helpers.instance.CURRENT_PACKAGELEFT;

        // Only chat mode moves the panel, to Vector3.one; other modes leave its position as it
        // was.
        if( curPackage == PackageLeftMenu.Menu_Chat ){
			 transform.localPosition = Vector3.one;
        }
    }
    void InitResourcesOver(bool b)
    {
        if (b)
        {
            m_equipPanel = transform.FindChild(string.Format("{0}(Clone)/PackagePanel", Name)).GetComponent<characterEquipPanel>();
            m_equipPanel.OnShow(Helpers.instance.CURRENT_PACKAGELEFT);
            SetPackage();
            //! --- 添加关闭
            UIEventListener.Get(transform.FindChild(string.Format("{0}(Clone)", Name)).gameObject).onClick = CloseCallBack;
        }
    }

    void CloseCallBack(GameObject sender)
    {
        m_equipPanel.OnHide();
        UIManager.instance.CloseUI<UIPackage>();

        // After closing, turn-in mode also broadcasts CloseTurnItemIn; every other mode just
        // closes.
        PackageLeftMenu menu = Helpers.instance.CURRENT_PACKAGELEFT;
        switch( menu ){
        case PackageLeftMenu.Menu_TurnItemIn:{
                UITaskBroadcastEvent.instance.OnEvent(TaskBroadcast.CloseTurnItemIn);

            }
            break;
        }
    }
}
