/*
 * Shows a fixed set of friend rows and opens a context menu for any row that holds data. It also
 * sends add-friend and delete-friend requests to the map server. Each menu action captures the
 * clicked row's data, and deletion first shows a two-button confirmation hint before the request
 * goes out.
 */
using System.Collections.Generic;
using UnityEngine;
using CommonEnum;
using ProtoNetWorkMessage;
using SingleInstance;

/// <summary>
/// 好友
/// </summary>
public class FriendList : UIControl {
    [SerializeField]
    UITable m_table = null;
    [SerializeField]
    UIInput m_input = null;
    [SerializeField]
    List<FriendListItem> m_items = null;
    [SerializeField]
    Menu m_menu = null;

    private void Awake() {
        // A row with no friend in it has no menu.
        m_items.ForEach(item => UIEventListener.Get(item.gameObject).onClick = go => { if (item.data != null) FriendClick(item); });
    }

    private void OnDestroy()
    {

    }

    public override void Show()
    {
        base.Show();
    }

    #region private
    /// <summary>
    /// 选中菜单
    /// </summary>
    private void FriendClick(FriendListItem item) {
        // Clearing first keeps entries from a previously clicked row out of the menu; choosing the
        // first entry does nothing.
        m_menu.Clear();
        m_menu.AddItem(Helpers.Language(10124), delegate(string s) { });
        m_menu.AddItem(Helpers.Language(10127), s => { Helpers.InviteToTeam(item.data.friendId); });
        
        m_menu.AddItem(Helpers.Language(80020), s => { DeleteFriend(item.data.friendId, item.data.name); });

        m_menu.SetPosition(item.transform.position);
        m_menu.Show(true);
    }

    void DeleteFriend(long playerId, string name) {
        // Only the second button's callback sends c2gs_del_friend with the player id; the first
        // only closes the hint, so cancelling changes nothing.
        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.DoubleButtonHint, string.Format(Helpers.Language(80025), name), Helpers.Language(70002),() => { SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal); }, Helpers.Language(70001), () => {
            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            ProtoNetWorkMessage.c2gs_del_friend msg = new ProtoNetWorkMessage.c2gs_del_friend();
            msg.player_id = playerId;
            SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_del_friend);
        });
    }

    /// <summary>
    /// 添加好友
    /// </summary>
    public void MakeFriendOnClick() {
        ProtoNetWorkMessage.c2gs_add_friend_by_name msg = new ProtoNetWorkMessage.c2gs_add_friend_by_name();
        msg.name = m_input.value;
        SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_add_friend_by_name);
        // The field is emptied right after Send is called, without waiting for any reply.
        m_input.value = string.Empty;
    }

    /// <summary>
    /// Refreshes only a row that already shows this friend; when GetFriendItem finds none, nothing
    /// happens.
    /// </summary>
    void UpdateFriend(Friend_Option_Type option, long friendId) {
        FriendListItem item = GetFriendItem(friendId);
        if (item != null) {
            item.UpdateUI();
        }
    }

    /// <summary>
    /// Returns the first row whose data carries the id, or null. An id of 0 returns null without
    /// scanning, and rows with null data are skipped.
    /// </summary>
    FriendListItem GetFriendItem(long friendId) {
        if (friendId != 0) {
            for (int i = 0; i < m_items.Count; i++) {
                if (m_items[i].data != null && m_items[i].data.friendId == friendId) {
                    return m_items[i];
                }
            }
        }
        return null;
    }

    #endregion
}
