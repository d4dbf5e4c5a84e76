/*
 * Shows one of three equipment slots at a time. The user moves between them with left and right
 * buttons or horizontal swipes, and the index wraps around. Swipes arrive from CharacterKingIcon
 * through UIEventManager. OnShow activates the panel, and InitData reads the slots, counts how
 * many are filled and shows index 1. ShowData maps the index to a slot, picks localized texts and,
 * for a filled slot that has not expired, subscribes a one-second countdown whose handle is kept
 * in eventtime. A secondary panel opened by m_NeedKing closes when it is clicked.
 */
using UnityEngine;
using SingleInstance;

public class CharacterKingPanel : MonoBehaviour
{
    [SerializeField]
    protected UISprite m_Icon;
    [SerializeField]
    protected GameObject m_RightBtn;
    [SerializeField]
    protected GameObject m_LeftBtn;
    [SerializeField]
    protected GameObject m_NeedKing;
    [SerializeField]
    protected UILabel m_KingName;
    [SerializeField]
    protected UILabel m_KingState;
    [SerializeField]
    protected UILabel m_LateTime;
    [SerializeField]
    protected UILabel m_RuleLabel;
    [SerializeField]
    protected UILabel m_RuleLabel2;
    [SerializeField]
    protected UILabel m_HaveKingLabel;
    [SerializeField]
    protected GameObject m_Panel;
    [SerializeField]
    protected GameObject m_Effect;

    /// <summary>
    /// Current slot index, always 1 to 3: 1 is MabiKing, 2 is HuShenKing and 3 is FuHuoKing.
    /// </summary>
    private int CurInx = 1;
    /// <summary>
    /// Horizontal drag distance summed since the last press down. BoxPressCallBack reads it to
    /// decide whether a swipe happened.
    /// </summary>
    private float Moveoffe = 0.0f;
    private Item MabiKing = null;
    private Item HuShenKing = null;
    private Item FuHuoKing = null;
    private Item CurKing = null;
    private int haveking = 0;
    private TimeEvent eventtime = null;

    /// <summary>
    /// Sprite names used for the icon when the matching slot is empty.
    /// </summary>
    private const string King_no_fuhuo = "Goods_tejiefuhuo1";
    private const string King_no_mabi = "Goods_tejiemabi1";
    private const string King_no_hushen = "Goods_tejiehushen1";

    private string no_icon = string.Empty;
    private string icon = string.Empty;
    private string king_name = string.Empty;
    private string rule = string.Empty;
    private string rule2 = string.Empty;
    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(m_NeedKing).onClick += NeedKingBtnCallBack;
        UIEventListener.Get(m_LeftBtn).onClick += LeftBtnCallBack;
        UIEventListener.Get(m_RightBtn).onClick += RightBtnCallBack;
        UIEventListener.Get(m_Panel).onClick += CloseNeedKingPanelCallBack;
        // The same method groups are removed in OnDestroy, so these singleton subscriptions do not
        // outlive the panel.
        SingleInstance<UIEventManager>.instance.AddEvent<GameObject, Vector2>(UIEventEnum.MainKingDrag, BoxDragCallBack);
        SingleInstance<UIEventManager>.instance.AddEvent<GameObject, bool>(UIEventEnum.MainKingPress, BoxPressCallBack);
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<GameObject, Vector2>(UIEventEnum.MainKingDrag, BoxDragCallBack);
        SingleInstance<UIEventManager>.instance.RemoveEvent<GameObject, bool>(UIEventEnum.MainKingPress, BoxPressCallBack);
    }

    public void OnShow()
    {
        gameObject.SetActiveRecursively(true);
        // The secondary panel starts hidden every time the main panel is shown.
        m_Panel.SetActiveRecursively(false);
        InitData();
    }

    public void OnHide()
    {
        gameObject.SetActiveRecursively(false);
    }

    private void InitData()
    {
        MabiKing = SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMentItem(CommonEnum.EquipPart.MaBiKing);
        HuShenKing = SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMentItem(CommonEnum.EquipPart.HuShenKing);
        FuHuoKing = SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMentItem(CommonEnum.EquipPart.FuHuoKing);
        // The count and index are reset on every show, so reopening always starts at slot 1 with a
        // fresh count.
        haveking = 0;
        CurInx = 1;
        if (MabiKing != null) haveking++;
        if (HuShenKing != null) haveking++;
        if (FuHuoKing != null) haveking++;
        // Shows filled slots out of three; for example, two equipped items give "2/3".
        m_HaveKingLabel.text = string.Format("{0}/{1}", haveking, 3);
        ShowData(CurInx);
    }

    private void ShowData(int Cur)
    {
        CurInx = Cur;
        // Reset is called on any timer left from the previous slot before a new one may be
        // subscribed. eventtime is never cleared, so later calls reset it again.
        if (eventtime != null) eventtime.Reset();
        switch (CurInx)
        {
            case 1:
                CurKing = MabiKing;
                no_icon = King_no_mabi;
                king_name = SingleInstance<Helpers>.instance.GetLanguageString(10130015);
                // The localized rule text stores line breaks as the two characters "/n", which are
                // turned into real newlines here. The empty and filled states use different text
                // ids.
                if (CurKing == null) rule = SingleInstance<Helpers>.instance.GetLanguageString(940003).Replace("/n", "\n");
                else rule = SingleInstance<Helpers>.instance.GetLanguageString(940001).Replace("/n", "\n");
                rule2 = SingleInstance<Helpers>.instance.GetLanguageString(940002);
                break;
            case 2:
                CurKing = HuShenKing;
                no_icon = King_no_hushen;
                king_name = SingleInstance<Helpers>.instance.GetLanguageString(10140015);
                if (CurKing == null) rule = SingleInstance<Helpers>.instance.GetLanguageString(940013).Replace("/n", "\n");
                else rule = SingleInstance<Helpers>.instance.GetLanguageString(940011).Replace("/n", "\n");
                rule2 = SingleInstance<Helpers>.instance.GetLanguageString(940012);
                break;
            case 3:
                CurKing = FuHuoKing;
                no_icon = King_no_fuhuo;
                king_name = SingleInstance<Helpers>.instance.GetLanguageString(10150015);
                if (CurKing == null) rule = SingleInstance<Helpers>.instance.GetLanguageString(940023).Replace("/n", "\n");
                else rule = SingleInstance<Helpers>.instance.GetLanguageString(940021).Replace("/n", "\n");
                rule2 = SingleInstance<Helpers>.instance.GetLanguageString(940022);
                break;
        }
        // Empty slot: placeholder sprite, red state text, gray rule text, no remaining time and no
        // effect.
        if (CurKing == null)
        {
            m_Icon.spriteName = no_icon;
            m_KingName.text = king_name;
            m_KingState.text = SingleInstance<Helpers>.instance.GetLanguageString(940104);
            m_KingState.color = Color.red;
            m_LateTime.text = string.Empty;
            m_RuleLabel.text = rule;
            m_RuleLabel.color = Color.gray;
            m_RuleLabel2.text = rule2;
            m_Effect.SetActiveRecursively(false);
        }
        else
        {
            m_Icon.spriteName = CurKing.Icon;
            m_KingName.text = king_name;
            m_KingState.text = SingleInstance<Helpers>.instance.GetLanguageString(940103);
            m_KingState.color = Color.green;
            m_RuleLabel.color = Color.white;
            // An item whose expiry is at or before the server time shows the time prefix followed
            // by "0" and starts no countdown.
            if (CurKing.ExpireTime - Helpers.serverTime <= 0)
            {
                m_LateTime.text = SingleInstance<Helpers>.instance.GetLanguageString(30052) + "0";
            }
            else
            {
                // The countdown runs for the seconds left, ignores time scale and updates the
                // label every second through OnUpdate.
                eventtime = MonoSingleInstanceDontDestroy<SmartTimer>.instance.Subscribe(CurKing.ExpireTime - Helpers.serverTime, false,TimeEventType.IngoreTimeScale)
                    .SetIntervalTime(1f)
                    .OnUpdate((x) =>
                    {
                        // The timer comes from a singleton that is not destroyed with this panel,
                        // so the label may already be gone when the callback runs.
                        if (m_LateTime != null)
                        {
                            m_LateTime.text = SingleInstance<Helpers>.instance.GetLanguageString(30052) + TimeUtility.TimeToChineseString(x.surplusTimeRound);
                        }
                    })
                    .Start();
            }
            m_RuleLabel.text = rule;
            m_RuleLabel2.text = rule2;
            m_Effect.SetActiveRecursively(true);
        }
    }

    private void NeedKingBtnCallBack(GameObject sender)
    {
        m_Panel.SetActiveRecursively(true);
    }

    private void CloseNeedKingPanelCallBack(GameObject sender)
    {
        m_Panel.SetActiveRecursively(false);
    }

    private void LeftBtnCallBack(GameObject sender)
    {
        // Wraps leftward: index 1 goes to 3, and otherwise the index drops by one.
        if (CurInx == 1)
            CurInx = 3;
        else
            CurInx -= 1;
        ShowData(CurInx);
    }

    private void RightBtnCallBack(GameObject sender)
    {
        // Wraps rightward: index 3 goes to 1, and otherwise the index rises by one.
        if (CurInx == 3)
            CurInx = 1;
        else
            CurInx += 1;
        ShowData(CurInx);
    }

    private void BoxDragCallBack(GameObject sender, Vector2 vec)
    {
        Moveoffe += vec.x;
    }

    private void BoxPressCallBack(GameObject sender, bool b)
    {
        // The magnitude is captured before a press down clears the accumulator. On press down the
        // sign checks below then see zero, so only a release can change the slot.
        float MoveOffeTemp = Mathf.Abs(Moveoffe);
        if (b) Moveoffe = 0.0f;
        // Drags shorter than 50 units count as taps. For example, +30 then +30 gives 60 on
        // release, which passes this check.
        if (MoveOffeTemp < 50.0f) return;
        // A rightward (positive) swipe moves to the previous slot, so 60 at index 1 wraps to 3. A
        // leftward swipe moves to the next slot.
        if (Moveoffe > 0)
        {
            if (CurInx == 1)
                CurInx = 3;
            else
                CurInx -= 1;
            ShowData(CurInx);
        }
        else if (Moveoffe < 0)
        {
            if (CurInx == 3)
                CurInx = 1;
            else
                CurInx += 1;
            ShowData(CurInx);
        }
    }
}
