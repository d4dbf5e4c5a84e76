using ProtoNetWorkMessage;
using UnityEngine;

/// <summary>
/// Leave button of a copy's target panel: shown while the panel is open; a click asks to confirm
/// and then asks the server to leave the copy.
/// </summary>
public class Leave : MonoBehaviour
{
    public void OnOpen()
    {
        gameObject.SetActive(true);
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }

    public void OnClick()
    {
        UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.Type_del,
            LanguageManager.instance.GetValueById(70311),
            LanguageManager.instance.GetValueById(70002),
            () =>
            {
                UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            },
            LanguageManager.instance.GetValueById(70001),
            () =>
            {
                MapServer.instance.Send(new c2gs_pre_leave_copy_map(), GameCode.cmd_c2gs_pre_leave_copy_map);
                UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            });
    }
}
