using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A prize row of the reward panels: the tier's condition text, its items and a claim button whose
/// look follows the tier's state; a click on a tier that can be taken sends the claim.
/// </summary>
public class ActivityPrizeItem : PrizeItem<RewardActivityDataBase, PrizeData>
{
    [SerializeField]
    private UILabel m_condition;
    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private List<Prop> m_props;
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private UIButton m_button;
    [SerializeField]
    private UISprite m_buttonSprite;
    [SerializeField]
    private UILabel m_buttonText;
    /// <summary>
    /// Sprites by UIRewardActivitySprite.
    /// </summary>
    [SerializeField]
    private SpriteArray m_sprites;

    public override void Init(ActivityDataBase activityData, PrizeData data)
    {
        base.Init(activityData, data);
        if (m_data == null)
        {
            return;
        }
        m_condition.text = conditionText;
        Helpers.Constitute<Prop>(ref m_props, m_data.props.Count, true);
        for (int i = 0; i < m_props.Count; i++)
        {
            if (i < m_data.props.Count)
            {
                m_props[i].Set(m_data.props[i]);
            }
            else
            {
                m_props[i].Reset();
            }
        }
        m_grid.repositionNow = true;
        bool reach = m_data.prizeState != ActivityPrizeState_Type.Not;
        m_icon.spriteName = m_sprites[reach ? UIRewardActivitySprite.PrizeReachIcon : UIRewardActivitySprite.PrizeNotReachedIcon];
        m_buttonSprite.spriteName = m_sprites[reach ? UIRewardActivitySprite.PrizeReachButton : UIRewardActivitySprite.PrizeNotReachedButton];
        m_button.isEnabled = m_data.prizeState == ActivityPrizeState_Type.Can;
        switch (m_data.prizeState)
        {
            case ActivityPrizeState_Type.Not:
                m_buttonText.text = Helpers.Language(Define.ID_Activity_NotCanReceive);
                break;
            case ActivityPrizeState_Type.Can:
                m_buttonText.text = Helpers.Language(Define.ID_Activity_Receive);
                break;
            case ActivityPrizeState_Type.Yet:
                m_buttonText.text = Helpers.Language(70131);
                break;
        }
    }

    /// <summary>
    /// The tier's condition text, its format taking the condition.
    /// </summary>
    protected virtual string conditionText
    {
        get { return string.Format(m_data.conditionDes, m_data.condition); }
    }

    /// <summary>
    /// The claim was refused: the button may be pressed again.
    /// </summary>
    public void ReceivePrizeFail()
    {
        m_button.isEnabled = m_data != null && m_data.prizeState == ActivityPrizeState_Type.Can;
    }

    public void ButtonOnClick()
    {
        if (m_data == null || m_data.prizeState != ActivityPrizeState_Type.Can)
        {
            return;
        }
        if (!Helpers.BagIsFull(m_data.props, true))
        {
            ProtoNetWorkMessage.c2gs_get_active_award msg = new ProtoNetWorkMessage.c2gs_get_active_award();
            msg.id = activityId;
            msg.order = prizeIndex;
            MapServer.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_get_active_award);
            // Pressed once until the answer changes the tier's state.
            m_button.isEnabled = false;
        }
    }
}
