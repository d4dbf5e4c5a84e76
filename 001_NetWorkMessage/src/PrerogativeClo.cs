using System.Collections.Generic;
using ProtoNetWorkMessage;
using UnityEngine;

/// <summary>
/// Panel of the prerogative copy (the Copy_info row of kind DeviceLvUp): its name and the runs
/// left, and entering it. It takes the place of the copy list while shown; any other tab hides it.
/// </summary>
public class PrerogativeClo : MonoBehaviour
{
    public const short Kind = (short)CopyMapType.DeviceLvUp;

    [SerializeField]
    private GameObject m_copyList;
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_count;

    private Copy_infoDef m_copy;

    void Awake()
    {
        foreach (Copy_infoDef def in Copy_infoDefManager.instance.data.Values)
        {
            if (def.m_type == 1 && def.m_mapType == Kind)
            {
                m_copy = def;
                break;
            }
        }
        UIEventManager.instance.AddEvent<List<CopyMap>, short, int>(UIEventEnum.CopyMap_Refresh, Ref);
        UIEventManager.instance.AddEvent<player_copy_cd_info>(UIEventEnum.UpdatePrerogativeCopy, UpdateCount);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<List<CopyMap>, short, int>(UIEventEnum.CopyMap_Refresh, Ref);
        UIEventManager.instance.RemoveEvent<player_copy_cd_info>(UIEventEnum.UpdatePrerogativeCopy, UpdateCount);
    }

    public void ShowPanel()
    {
        gameObject.SetActive(true);
        m_copyList.SetActive(false);
        if (m_copy != null)
        {
            m_name.text = Helpers.Language(m_copy.m_name);
        }
        m_count.text = Prerogativedata.instance.copyCount.ToString();
    }

    public void HidePanel()
    {
        gameObject.SetActive(false);
        m_copyList.SetActive(true);
    }

    public void EnterOnClick()
    {
        if (m_copy != null)
        {
            c2gs_pre_enter_copy_map send = new c2gs_pre_enter_copy_map();
            send.copy_id = m_copy.m_id;
            send.enter_type = 1;
            MapServer.instance.Send(send, GameCode.cmd_c2gs_pre_enter_copy_map);
        }
    }

    private void Ref(List<CopyMap> list, short index, int rowIndex)
    {
        if (index != Kind)
        {
            HidePanel();
        }
    }

    /// <summary> The count arrives before Prerogativedata holds it, so it is read from the message. </summary>
    private void UpdateCount(player_copy_cd_info info)
    {
        if (m_copy != null && info.copy_id == m_copy.m_id)
        {
            m_count.text = info.remain_cnt.ToString();
        }
    }
}
