/*
 * Drives a chat side panel with an emoji tab and an item tab that slides in and out on a tween.
 * Awake subscribes to the show and hide UI events and starts hidden. Showing plays the tween
 * forward, selects the emoji tab and disables the box collider. Hiding plays the tween in reverse
 * and sets m_exitState, so TweenFinish hides the panel and re-enables the collider only after the
 * closing tween.
 */
using LitJson;
using UnityEngine;
using CommonEnum;
using ProtoNetWorkMessage;
using SingleInstance;

/// <summary>
/// 表情系统
/// </summary>
public class EmojiSystem : UIControl {
    [SerializeField]
    UIButton m_emojiButton = null;
    [SerializeField]
    UIButton m_itemButton = null;

    [SerializeField]
    UIControl m_emojiPanel = null;
    [SerializeField]
    UIControl m_itemPanel = null;

    [SerializeField]
    TweenPosition m_tween = null;
    [SerializeField]
    Transform m_choose = null;

    [SerializeField]
    GameObject m_boxcolider = null;

    /// <summary>
    /// True only between ExitOnClick and the next TweenFinish, so the end of the opening tween
    /// leaves the panel shown.
    /// </summary>
    bool m_exitState;
    private void Awake() {
        //打开表情系统
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Social_Emoji_Show, EmojiShow);
        //关闭表情系统
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Social_Emoji_Hide, EmojiHide);

        Hide();
    }
    private void OnDestroy()
    {
        // Removes the same method groups that Awake passed to AddEvent, so the manager stops
        // calling into a destroyed object.
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Social_Emoji_Show, EmojiShow);
        //关闭表情系统
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Social_Emoji_Hide, EmojiHide);
    }

    void EmojiShow() {
        Show();
        SingleInstance<Helpers>.instance.CURRENT_PACKAGELEFT = PackageLeftMenu.Menu_Chat;
        m_exitState = false;
        m_tween.PlayForward();
        m_tween.enabled = true;
        EmojiOnClick();
        m_boxcolider.GetComponent<BoxCollider>().enabled = false;
    }

    void EmojiHide() {
        ExitOnClick();
    }

    public void EmojiOnClick() {
        m_emojiButton.isEnabled = false;
        m_itemButton.isEnabled = true;

        // The selection marker is moved under the active tab and centered on it; ItemOnClick does
        // the same for the item tab.
        m_choose.parent = m_emojiButton.transform;
        m_choose.localPosition = Vector3.zero;

        m_emojiPanel.Show();
        m_itemPanel.Hide();
    }

    public void ItemOnClick() {
        m_emojiButton.isEnabled = true;
        m_itemButton.isEnabled = false;

        m_choose.parent = m_itemButton.transform;
        m_choose.localPosition = Vector3.zero;

        m_emojiPanel.Hide();
        m_itemPanel.Show();
    }

    public void ExitOnClick() {
        m_exitState = true;
        m_tween.PlayReverse();
        m_tween.enabled = true;
    }

    public void TweenFinish() {
        if (m_exitState) {
            m_exitState = false;
            this.Hide();
            m_boxcolider.GetComponent<BoxCollider>().enabled = true;
        }
    }
}
