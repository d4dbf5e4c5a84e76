/*
 * Switches the copy panel to a tab on request. The CopyShowByType event carries a CopyType, and
 * Open clicks the matching tab button as if the user had. Close shuts the UICopy panel with a
 * centred scale style.
 */
using GameSpace;
using SingleInstance;
using System;
using UnityEngine;

public class UICopyControl : MonoBehaviour
{
    UICopyItemList m_list;
    UICopyInfo m_info;
    UICopyButtonList m_buttons;
    UIButton m_enterButton;
    UIButton m_buyButton;
    [SerializeField]
    UIMultiCopyButton uIMultiCopyButton;
    [SerializeField]
    UIEventCopyButton uIEventCopyButton;
    [SerializeField]
    PrerogativeButton prerogativeButton;
    [SerializeField]
    UISingleCopyButton uISingleCopyButton;

    public void Close()
    {
        UIManager.instance.CloseUI<UICopy>(PanelShowStyle.CenterScaleBigNomal);
    }

    private void Awake()
    {
        // The handler is added in Awake and removed in OnDestroy, so it lives exactly as long as
        // this object.
        UIEventManager.instance.AddEvent<CopyType>(UIEventEnum.CopyShowByType, Open);
    }

    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<CopyType>(UIEventEnum.CopyShowByType, Open);
    }

    private void Open(CopyType type)
    {
        switch (type)
        {
            case CopyType.Prerogative:
                prerogativeButton.Click();
                break;
            case CopyType.Event:
                uIEventCopyButton.Click();
                break;
            case CopyType.Multi:
                uIMultiCopyButton.Click();
                break;
            case CopyType.Single:
                uISingleCopyButton.Click();
                break;
            // A type with no tab button here is ignored, and the current tab stays as it is.
            default:
                break;
        }
    }

    public void Buy()
    { }

    public void Enter()
    { }

}
