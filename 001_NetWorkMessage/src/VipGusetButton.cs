/*
 * Shows or hides the VIP service button from the VIPGuest_BtnState event, applying VIPHelper's
 * current state at Awake, and plays a sound and opens the VIP service panel when clicked.
 */
using SingleInstance;
using UnityEngine;

public class VipGusetButton : MonoBehaviour
{
    [SerializeField]
    private GameObject m_vipServiceBtn;

    [SerializeField]
    private UIGrid m_grid;

    #region functions
    void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.VIPGuest_BtnState, VIPGuestBtnState);
        VIPGuestBtnState(SingleInstance<VIPHelper>.instance.guestState);
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.VIPGuest_BtnState, VIPGuestBtnState);
    }

    public void VIPChatBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        SingleInstance<UIManager>.instance.OpenUI<UIVIPService>(PanelShowStyle.Nomal);
    }

    private void VIPGuestBtnState(int state)
    {
        // Only state 1 shows the button; repositionNow makes the grid lay out its children again
        // after the change.
        m_vipServiceBtn.SetActive(state == 1);
        m_grid.repositionNow = true;
    }
    #endregion
}
