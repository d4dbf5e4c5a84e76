/*
 * Switches among four social tabs, each a button paired with a content panel. The selected tab
 * lives in FriendManager.mainOption, so it carries over between calls to Show, which runs the
 * manager's first-request setup and then reselects that option. Selecting a tab re-enables and
 * hides the previous one, disables and shows the new one, and raises a FriendOption event carrying
 * the choice.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using CommonEnum;
using ProtoNetWorkMessage;
using SingleInstance;

/// <summary>
/// 好友系统
/// </summary>
public class FriendSystem : UIControl {
    [SerializeField]
    UIButton m_recentButton = null;
    [SerializeField]
    UIButton m_myFriendButton = null;
    [SerializeField]
    UIButton m_nearbyButton = null;
    [SerializeField]
    UIButton m_enemyButton = null;

    [SerializeField]
    UIControl m_recentControl = null;
    [SerializeField]
    UIControl m_myFriendControl = null;
    [SerializeField]
    UIControl m_nearbyControl = null;
    [SerializeField]
    UIControl m_enemyControl = null;

    [SerializeField]
    GameObject m_reminder = null;

    /// <summary>
    /// Every button starts enabled and every panel hidden, so the first SeclectOption only has to
    /// show one tab.
    /// </summary>
    private void Awake() {
        m_recentButton.isEnabled = true;
        m_recentControl.Hide();

        m_myFriendButton.isEnabled = true;
        m_myFriendControl.Hide();

        m_nearbyButton.isEnabled = true;
        m_nearbyControl.Hide();

        m_enemyButton.isEnabled = true;
        m_enemyControl.Hide();
    }

    public override void Show()
    {
        base.Show();
        SingleInstance<FriendManager>.instance.FirstRequestInit();
        SeclectOption(SingleInstance<FriendManager>.instance.mainOption);
    }

    /// <summary>
    /// 最近联系人按钮点击
    /// </summary>
    public void RecentContactsOnClick() {
        SeclectOption(Friend_Option_Type.Validate);
    }

    /// <summary>
    /// 好友按钮点击
    /// </summary>
    public void FriendListOnClick() {
        SeclectOption(Friend_Option_Type.Friend);
    }

    /// <summary>
    /// 周围玩家按钮点击
    /// </summary>
    public void NearbyPlayerOnClick() {
        SeclectOption(Friend_Option_Type.Nearby);
    }

    /// <summary>
    /// 敌人按钮点击
    /// </summary>
    public void EnemyListOnClick() {
        SeclectOption(Friend_Option_Type.Enemy);
    }

    /// <summary>
    /// Decides what to undo from the stored mainOption, not from which panel is visible. For
    /// example, with mainOption Friend and option Enemy, the friend button is re-enabled and its
    /// panel hidden, then the enemy button is disabled and its panel shown. Picking the current
    /// option hides and reshows the same panel, and the event is raised either way.
    /// </summary>
    void SeclectOption(Friend_Option_Type option) {
        switch (SingleInstance<FriendManager>.instance.mainOption) {
            case Friend_Option_Type.Validate:
                m_recentButton.isEnabled = true;
                m_recentControl.Hide();
                break;

            case Friend_Option_Type.Friend:
                m_myFriendButton.isEnabled = true;
                m_myFriendControl.Hide();
                break;

            case Friend_Option_Type.Nearby:
                m_nearbyButton.isEnabled = true;
                m_nearbyControl.Hide();
                break;

            case Friend_Option_Type.Enemy:
                m_enemyButton.isEnabled = true;
                m_enemyControl.Hide();
                break;
        }

        // Stored before the event is raised, so FriendManager already holds the new option when
        // listeners run.
        SingleInstance<FriendManager>.instance.mainOption = option;

        switch (option) {
            case Friend_Option_Type.Validate:
                m_recentButton.isEnabled = false;
                m_recentControl.Show();
                break;

            case Friend_Option_Type.Friend:
                m_myFriendButton.isEnabled = false;
                m_myFriendControl.Show();
                break;

            case Friend_Option_Type.Nearby:
                m_nearbyButton.isEnabled = false;
                m_nearbyControl.Show();
                break;

            case Friend_Option_Type.Enemy:
                m_enemyButton.isEnabled = false;
                m_enemyControl.Show();
                break;

        }

        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.FriendOption, option);
    }

    void ValidateReminder() {
        // The reminder shows when a new validation exists, or else when any recent contact's
        // private channel is flagged isNew; the loop stops at the first such contact.
        bool flag = SingleInstance<FriendManager>.instance.isExistNewValidate;
        if (!flag) {
            foreach (KeyValuePair<string, FriendData> kv in SingleInstance<FriendManager>.instance.recent) {
                if (SingleInstance<SMSManager>.instance.privateData.ContainsKey(kv.Key)) {
                    ChannelData data = SingleInstance<SMSManager>.instance.privateData[kv.Key];
                    flag = data.isNew;
                }
                if (flag) break;
            }
        }
        m_reminder.SetActive(flag);
    }
}
