/*
 * Drives the right-side HUD: two quick-use item slots with a cooldown mask, an auto-fight toggle,
 * cycling of the focused target, and a return-to-city action. Awake subscribes the handlers to the
 * UI and scene event managers, and OnDestroy removes the same subscriptions. Awake also publishes
 * the instance in g_this, which the static setters rely on. Each slot keeps an item definition,
 * and its count is the sum of every package stack with that item ID. Update keeps FocusManager
 * bound to the main character and refreshes its focus list every three seconds while the
 * change-focus button is shown.
 */
using RoleAutoAction;
using Scene;
using SingleInstance;
using System;
using System.Collections.Generic;
using UnityEngine;

public class RightButton : MonoBehaviour
{
    #region ms_var

    /// <summary>
    /// Tick length in seconds for the cooldown mask; with m_time at 3, each tick removes 0.02 / 3 ≈
    /// 0.0067 of the fill, so about 150 ticks empty it.
    /// </summary>
    private const float INTERVALTIME = 0.02f;

    /// <summary>
    /// Progress-bar duration in seconds passed to ProgressPlay before the recover request is sent.
    /// </summary>
    private const int BACKTIMERDELAY = 3;

    /// <summary>
    /// Icon sprite names for the auto-fight button: m_IconOn is shown when auto fight is switched
    /// on, m_IconOff when it is off.
    /// </summary>
    private const string m_IconOn = "button_zidongzhandouoff";
    private const string m_IconOff = "button_zidongzhandou";

    /// <summary>
    /// Upper bound on the self-retries BtnClickCallBack makes while it skips invalid targets.
    /// </summary>
    private const int Btn_ClickMaxCount = 5;

    [SerializeField]
    [Range(0.01f, 30)]
    private float m_time = 3f;

    [Tooltip("快捷键1")]
    [SerializeField]
    private UIButton m_button1;

    [Tooltip("图标1")]
    [SerializeField]
    private UISprite m_sprite1;

    [Tooltip("模子遮罩1")]
    [SerializeField]
    private UISprite m_model1;

    [SerializeField]
    [Tooltip("快捷道具1堆叠数量")]
    private UILabel m_number1;

    [SerializeField]
    [Tooltip("快捷键2")]
    private UIButton m_button2;

    [SerializeField]
    [Tooltip("图标2")]
    private UISprite m_sprite2;

    [SerializeField]
    [Tooltip("模子遮罩2")]
    private UISprite m_model2;

    [Tooltip("快捷道具2堆叠数量")]
    [SerializeField]
    private UILabel m_number2;

    /// <summary>
    /// Timer-task handles for the slot cooldowns; each completion callback removes its own task.
    /// </summary>
    private TimeTask m_event1;

    private TimeTask m_event2;

    /// <summary>
    /// Item definitions bound to the slots, where null means an empty slot; m_def1 is restored from
    /// settings in Start, and m_def2 is set only through BLL_UI_SetQuickItem.
    /// </summary>
    private ItemDef m_def1;

    private ItemDef m_def2;

    /// <summary>
    /// Package position of the last used item that is an EXPEND_ITEM with detailtype 2.
    /// </summary>
    public int m_packagePos;

    /// <summary>
    /// Set in Awake; SetAutoFightButtonState and SetChangeFocusBtnState dereference it, so they
    /// require an awoken instance.
    /// </summary>
    public static RightButton g_this;

    public UISprite m_AutoIcon;

    /// <summary>
    /// Set by the PosionControl scene event; while it is true, both quick-use buttons ignore
    /// clicks.
    /// </summary>
    public bool m_stopControl;

    /// <summary>
    /// Countdown in seconds to the next focus-list refresh in Update.
    /// </summary>
    private float UPDATETIME = 3;

    private static System.Action ait;
    #endregion

    #region life_func
    /// <summary>
    /// Auto-fight indicator object; if it is not set in the inspector, the first GJClickCallBack
    /// stores the sender here.
    /// </summary>
    [SerializeField]
    private UnityEngine.GameObject m_sender;

    private UnityEngine.GameObject m_mb;

    [SerializeField]
    private GameObject m_change;

    void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent<QuickIndex_Type, Item>(UIEventEnum.BLL_UI_SetQuickItem, BLL_UI_SetQuickItem);
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.BLL_UI_UpdateQuickItemNumber, BLL_UI_UpdateQuickItemNumber);
        // The AutoAttack event is routed to the count refresh, so its int payload is matched
        // against the slot item IDs.
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.AutoAttack, BLL_UI_UpdateQuickItemNumber);

        SingleInstance<SceneEventManager>.instance.AddEvent<bool>(SceneEventEnum.PosionControl, StopControl);
        g_this = this;
    }

    void Start()
    {
        // Attaches the panel to the right anchor of the UI root.
        MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(gameObject, UIAnchorEnum.Right);

        // The setting may name no item, and then the lookup yields null and slot 1 stays blank.
        m_def1 = SingleInstance<ItemDefManager>.instance.GetDataByID(SingleInstance<GameGlobalData>.instance.settingData.QuickKeyOne);
        // Clearing the mask, icon and count first lets an empty slot show nothing.
        m_model1.fillAmount = 0;
        m_sprite1.spriteName = string.Empty;
        m_number1.text = string.Empty;
        if (m_def1 != null)
        {
            m_sprite1.spriteName = m_def1.m_bagicon;
            m_number1.text = GetPileNumber(m_def1.m_id).ToString();
        }
    }

    void OnDestroy()
    {
        if (m_backCityTimer != null)
        {
            m_backCityTimer.Destroy();
        }

        // Mirrors the four subscriptions made in Awake, so the singleton managers drop their
        // references to this destroyed component.
        SingleInstance<UIEventManager>.instance.RemoveEvent<QuickIndex_Type, Item>(UIEventEnum.BLL_UI_SetQuickItem, BLL_UI_SetQuickItem);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.BLL_UI_UpdateQuickItemNumber, BLL_UI_UpdateQuickItemNumber);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.AutoAttack, BLL_UI_UpdateQuickItemNumber);
        SingleInstance<SceneEventManager>.instance.RemoveEvent<bool>(SceneEventEnum.PosionControl, StopControl);
    }

    void Update()
    {
        // Binds the main role lazily, on the first frame after the MainCharacter control exists.
        if (SingleInstance<FocusManager>.instance.m_mainRole == null && MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control != null)
        {
            SingleInstance<FocusManager>.instance.m_mainRole = MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control;
        }
        SingleInstance<FocusManager>.instance.ChangeBtnState();

        // The counter keeps falling while the button is hidden; for example, at 60 fps it loses
        // about 0.0167 per frame, so it reaches zero after about 180 frames, and the refresh then
        // fires on the first frame the button is shown.
        UPDATETIME -= Time.deltaTime;
        if (SingleInstance<FocusManager>.instance.m_btnShow && UPDATETIME <= 0)
        {
            SingleInstance<FocusManager>.instance.GetFocusList();
            UPDATETIME = 3f;
        }
    }

    #endregion

    #region Function

    private void StopControl(bool b)
    {
        m_stopControl = b;
    }

    /// <summary>
    /// Uses one unit from the slot-1 item: the fight-land map and tower limits block it, an empty
    /// stock opens the picker instead, and an unbound slot only shows a message.
    /// </summary>
    public void Button1OnClick()
    {
        if (m_stopControl)
        {
            return;
        }
        if (SceneHelper.s_currentMapType == CommonEnum.Map_Type.FightLand)
        {
            SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(800015));
        }
        else
        {
            if (m_def1 != null)
            {
                // GetPileNumber sums the number field of all the returned stacks; for example,
                // stacks of 20 and 5 give 25, and a null list gives 0.
                List<Item> list = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItem(m_def1.m_id);
                int i = GetPileNumber(list);
                if (i > 0)
                {
                    // Tower maps can forbid particular props; the message formats the item name
                    // coloured by its quality.
                    if (SceneHelper.s_currentMapType == CommonEnum.Map_Type.Tower || SceneHelper.s_currentMapType == CommonEnum.Map_Type.TeamTower)
                    {
                        if (SingleInstance<EndlessPurgatoryManager>.instance.IsLimitUseProp(m_def1.m_id))
                        {
                            SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, string.Format(Helpers.Language(70344), SingleInstance<Helpers>.instance.GetStringByQuality(Helpers.Language(m_def1.m_item_name), m_def1.m_quality)));
                            return;
                        }
                    }
                    // The cooldown starts before the request is sent: the button is disabled, the
                    // mask is filled, each tick shrinks the mask, and the completion callback
                    // re-enables the button, clears the mask and removes the task.
                    m_button1.isEnabled = false;
                    m_model1.fillAmount = 1;
                    m_event1 = SingleInstance<TimeTaskManager>.instance.AddTask((f) =>
                    {
                        m_model1.fillAmount -= INTERVALTIME / m_time;
                    }, m_time, INTERVALTIME, () =>
                    {
                        m_button1.isEnabled = true;
                        m_model1.fillAmount = 0;
                        SingleInstance<TimeTaskManager>.instance.RemoveTask(m_event1);
                    }, null);

                    // The request names the first matching stack's package position and a count of
                    // one.
                    ProtoNetWorkMessage.c2gs_use_item cmd = new ProtoNetWorkMessage.c2gs_use_item();
                    cmd.index = list[0].PackagePos;
                    cmd.num = 1;

                    // For this item type and detail type, the position is kept in m_packagePos and
                    // the command type is set to 0.
                    if (list[0].GetItemType == ITEM_TYPE.EXPEND_ITEM && list[0].detailtype == 2)
                    {
                        m_packagePos = list[0].PackagePos;
                        cmd.type = 0;
                    }
                    SingleInstance<MapServer>.instance.Send(cmd, ProtoNetWorkMessage.GameCode.cmd_c2gs_use_item);
                }
                else
                {
                    // With no stock left, the item picker opens bound to slot 1 so another item
                    // can be chosen.
                    UIQuickItem panel = SingleInstance<UIManager>.instance.OpenUI<UIQuickItem>(PanelShowStyle.Nomal);
                    panel.SetQuickType(QuickIndex_Type.QuickIndex1);
                }
            }
            else
            {
                SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(10116));
            }
        }
    }

    /// <summary>
    /// Same flow as Button1OnClick but with the slot-2 fields; keep the two in step when changing
    /// either.
    /// </summary>
    public void Button2OnClick()
    {
        if (m_stopControl)
        {
            return;
        }
        if (SceneHelper.s_currentMapType == CommonEnum.Map_Type.FightLand)
        {
            SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(800015));
        }
        else
        {
            if (m_def2 != null)
            {
                List<Item> list = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItem(m_def2.m_id);
                int i = GetPileNumber(list);
                if (i > 0)
                {
                    if (SceneHelper.s_currentMapType == CommonEnum.Map_Type.Tower || SceneHelper.s_currentMapType == CommonEnum.Map_Type.TeamTower)
                    {
                        if (SingleInstance<EndlessPurgatoryManager>.instance.IsLimitUseProp(m_def2.m_id))
                        {
                            SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, string.Format(Helpers.Language(70344), SingleInstance<Helpers>.instance.GetStringByQuality(Helpers.Language(m_def2.m_item_name), m_def2.m_quality)));
                            return;
                        }
                    }
                    m_button2.isEnabled = false;
                    m_model2.fillAmount = 1;
                    m_event2 = SingleInstance<TimeTaskManager>.instance.AddTask((f) =>
                    {
                        m_model2.fillAmount -= INTERVALTIME / m_time;
                    }, m_time, INTERVALTIME, () =>
                    {
                        m_button2.isEnabled = true;
                        m_model2.fillAmount = 0;
                        SingleInstance<TimeTaskManager>.instance.RemoveTask(m_event2);
                    }, null);

                    ProtoNetWorkMessage.c2gs_use_item cmd = new ProtoNetWorkMessage.c2gs_use_item();
                    cmd.index = list[0].PackagePos;
                    cmd.num = 1;

                    if (list[0].GetItemType == ITEM_TYPE.EXPEND_ITEM && list[0].detailtype == 2)
                    {
                        m_packagePos = list[0].PackagePos;
                        cmd.type = 0;
                    }

                    SingleInstance<MapServer>.instance.Send(cmd, ProtoNetWorkMessage.GameCode.cmd_c2gs_use_item);
                }
                else
                {
                    UIQuickItem panel = SingleInstance<UIManager>.instance.OpenUI<UIQuickItem>(PanelShowStyle.Nomal);
                    panel.SetQuickType(QuickIndex_Type.QuickIndex2);
                }
            }
            else
            {
                SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(10116));
            }
        }
    }

    /// <summary>
    /// Toggles auto fight from the sender's current active state: if the sender is active, auto
    /// fight stops, the sender hides and the icon switches to m_IconOff, and the reverse if it is
    /// inactive. The icon is cached so SetAutoFightButtonState can update it later, and mb is
    /// always hidden.
    /// </summary>
    public void GJClickCallBack(UnityEngine.GameObject sender, UnityEngine.GameObject mb, UISprite Icon)
    {
        if (m_sender == null)
        {
            m_sender = sender;
        }
        m_AutoIcon = Icon;

        bool bActive = sender.activeSelf;
        SingleInstance<AutoRealize>.instance.BeginAutoFight(!bActive, 15f);
        sender.SetActive(!bActive);
        Icon.spriteName = bActive ? m_IconOff : m_IconOn;
        mb.SetActive(false);
    }

    /// <summary>
    /// Binds an item to a slot; a null item or the item already bound is ignored, and the cooldown
    /// mask is left as it is.
    /// </summary>
    private void BLL_UI_SetQuickItem(QuickIndex_Type index, Item item)
    {
        switch (index)
        {
            case QuickIndex_Type.QuickIndex1:
                if (item == null || (m_def1 != null && item.ItemID == m_def1.m_id))
                {
                    return;
                }
                m_def1 = item.info;
                m_sprite1.spriteName = m_def1.m_bagicon;
                m_number1.text = GetPileNumber(m_def1.m_id).ToString();
                break;
            case QuickIndex_Type.QuickIndex2:
                if (item == null || (m_def2 != null && item.ItemID == m_def2.m_id))
                {
                    return;
                }
                m_def2 = item.info;
                m_sprite2.spriteName = m_def2.m_bagicon;
                m_number2.text = GetPileNumber(m_def2.m_id).ToString();
                break;
        }
    }

    /// <summary>
    /// Both slots are checked independently, so when both hold the same item both counts refresh.
    /// </summary>
    private void BLL_UI_UpdateQuickItemNumber(int itemId)
    {
        if (m_def1 != null && m_def1.m_id == itemId)
        {
            m_number1.text = GetPileNumber(m_def1.m_id).ToString();
        }
        if (m_def2 != null && m_def2.m_id == itemId)
        {
            m_number2.text = GetPileNumber(m_def2.m_id).ToString();
        }
    }

    private int GetPileNumber(int ID)
    {
        var arr = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItem(ID);
        return GetPileNumber(arr);
    }

    /// <summary>
    /// Adds up the number field of each stack in the list; an empty or null list yields 0.
    /// </summary>
    private int GetPileNumber(List<Item> list)
    {
        int num = 0;
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                num += list[i].number;
            }
        }
        return num;
    }

    /// <summary>
    /// Shows or hides the auto-fight indicator; the icon changes only after GJClickCallBack has
    /// stored it.
    /// </summary>
    public static void SetAutoFightButtonState(bool b)
    {
        if (g_this.m_sender != null)
        {
            g_this.m_sender.SetActive(b);
        }
        if (g_this.m_mb != null)
        {
            g_this.m_mb.SetActive(b);
        }

        if (g_this.m_AutoIcon == null)
        {
            return;
        }

        g_this.m_AutoIcon.spriteName = b ? m_IconOn : m_IconOff;
    }

    /// <summary>
    /// The m_btnShow flag also gates the focus refresh in Update, and it changes only when m_change
    /// exists.
    /// </summary>
    public static void SetChangeFocusBtnState(bool b)
    {
        if (g_this.m_change != null)
        {
            g_this.m_change.SetActive(b);
            SingleInstance<FocusManager>.instance.m_btnShow = b;
        }
    }

    /// <summary>
    /// Cycles the selection through FocusManager.focusList: with [A, B, C] and B last selected, C
    /// is chosen; after C it wraps to A; with no selection, or a last target not in the list, A is
    /// chosen. A dead target, or one absent from both the player and monster managers, makes it
    /// call itself again to advance, up to Btn_ClickMaxCount times, after which the counter resets
    /// and it stops.
    /// </summary>
    public void BtnClickCallBack()
    {
        MessageCharacterController m_seleteChatacterLast = SingleInstance<FocusManager>.instance.m_seleteChatacterLast;
        List<MessageCharacterController> focusList = SingleInstance<FocusManager>.instance.focusList;
        if (focusList != null && focusList.Count != 0)
        {
            if (SingleInstance<GameGlobalData>.instance.m_seleteChatacter != null)
            {
                if (focusList.Contains(SingleInstance<FocusManager>.instance.m_seleteChatacterLast))
                {
                    if (SingleInstance<FocusManager>.instance.m_seleteChatacterLast != focusList[focusList.Count - 1])
                    {
                        // Adding one stays in range because the last-element case is handled by
                        // the else branch.
                        int index = focusList.LastIndexOf(SingleInstance<FocusManager>.instance.m_seleteChatacterLast);
                        index += 1;
                        SingleInstance<GameGlobalData>.instance.m_seleteChatacter = focusList[index];
                    }
                    else
                    {
                        SingleInstance<GameGlobalData>.instance.m_seleteChatacter = SingleInstance<FocusManager>.instance.focusList[0];
                    }
                }
                else
                {
                    SingleInstance<GameGlobalData>.instance.m_seleteChatacter = SingleInstance<FocusManager>.instance.focusList[0];
                }
            }
            else
            {
                SingleInstance<GameGlobalData>.instance.m_seleteChatacter = SingleInstance<FocusManager>.instance.focusList[0];
            }
            // Remembered so that the next press advances from this target.
            SingleInstance<FocusManager>.instance.m_seleteChatacterLast = SingleInstance<GameGlobalData>.instance.m_seleteChatacter;
            // The as casts give null for a target of the other kind, so only the matching manager
            // can contain it.
            if (SingleInstance<FocusManager>.instance.m_seleteChatacterLast.m_bDead || (!SingleInstance<PlayerManager>.instance.players.ContainsValue(SingleInstance<FocusManager>.instance.m_seleteChatacterLast as PlayerBase) && !SingleInstance<MonsterManager>.instance.dic.ContainsValue(SingleInstance<FocusManager>.instance.m_seleteChatacterLast as MonsterBase)))
            {
                btnClikCount++;
                if (btnClikCount <= Btn_ClickMaxCount)
                {
                    BtnClickCallBack();
                }
                else
                {
                    btnClikCount = 0;
                    Debug.LogError("在执行下去就堆栈溢出了()");
                }

                Debug.LogError("BtnClickCallBack()");
            }
            else
            {
                // Only a valid target is broadcast to scene listeners as the new selection.
                SingleInstance<SceneEventManager>.instance.OnEvent<MessageCharacterController>(SceneEventEnum.SeleteCharacterChange, SingleInstance<GameGlobalData>.instance.m_seleteChatacter);
            }
        }
        else
        {
            // An empty or missing focus list shows a message instead.
            SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(950082));
        }
    }
    /// <summary>
    /// Retry counter for BtnClickCallBack; it is cleared when it exceeds Btn_ClickMaxCount.
    /// </summary>
    private int btnClikCount=0;

    private Timer m_backCityTimer;
    /// <summary>
    /// Stops auto fight (when it is on), path finding and the character's movement, then plays a
    /// progress bar of BACKTIMERDELAY seconds whose callback sends the recover-life request with
    /// type 4.
    /// </summary>
    public void OnBackCityClick()
    {
        if (SingleInstance<AutoRealize>.instance.AutoFightState)
        {
            SingleInstance<AutoRealize>.instance.BeginAutoFight(false, 15f);
        }
        SingleInstance<AutoRealize>.instance.StopFindWay();
        MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.Stop();

        SingleInstance<UIEventManager>.instance.OnEvent<System.Action, string, float>(UIEventEnum.ProgressPlay, () =>
        {
            ProtoNetWorkMessage.c2gs_recover_life cmd = new ProtoNetWorkMessage.c2gs_recover_life();
            cmd.recover_type = 4;
            SingleInstance<MapServer>.instance.Send<ProtoNetWorkMessage.c2gs_recover_life>(cmd, ProtoNetWorkMessage.GameCode.cmd_c2gs_recover_life);
        }, Helpers.Language(70604), BACKTIMERDELAY);
    }
    #endregion
}
