/*
 * Fills one friends row from entry m_index of the FriendManager list that m_option picks, showing
 * name, level and online mark. It reads the list afresh on each enable and on each
 * BLL_UI_FriendSystemRefresh event, added in Awake and removed in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of a friends tab: shows the entry at m_index of its list (friends, applicants, nearby
/// players or enemies) from FriendManager, and refreshes when the lists change.
/// </summary>
public class FriendListItem : MonoBehaviour
{
    [SerializeField]
    Friend_Option_Type m_option = Friend_Option_Type.Friend;
    [SerializeField]
    int m_index;
    [SerializeField]
    UILabel m_name;
    [SerializeField]
    UILabel m_level;
    [SerializeField]
    GameObject m_online;

    FriendData m_data;

    public FriendData data
    {
        get { return m_data; }
    }

    void Awake()
    {
        UIEventManager.instance.AddEvent(UIEventEnum.BLL_UI_FriendSystemRefresh, UpdateUI);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.BLL_UI_FriendSystemRefresh, UpdateUI);
    }

    void OnEnable()
    {
        UpdateUI();
    }

    public void UpdateUI()
    {
        IList<FriendData> list = List();
        // An index past the list's end leaves data null and clears the row, e.g. m_index 5 on a
        // list of 3 entries.
        m_data = list != null && m_index < list.Count ? list[m_index] : null;
        m_name.text = m_data == null ? string.Empty : m_data.name;
        m_level.text = m_data == null ? string.Empty : m_data.level.ToString();
        m_online.SetActive(m_data != null && m_data.online == Online_State_Type.Online);
    }

    IList<FriendData> List()
    {
        FriendManager manager = SingleInstance.SingleInstance<FriendManager>.instance;
        switch (m_option)
        {
            case Friend_Option_Type.Friend:
                return manager.friend;
            case Friend_Option_Type.Validate:
                return manager.validate;
            case Friend_Option_Type.Nearby:
                return manager.nearby;
            case Friend_Option_Type.Enemy:
                // Enemies are cast into a new list of FriendData on each call.
                return manager.enemydata.ConvertAll(x => (FriendData)x);
        }
        // Any other option gives no list, so the row stays empty.
        return null;
    }
}
