/*
 * Presents suggested replacements one at a time in a popup. Each suggested worn and new pair is
 * pushed onto m_stack; whenever the popup is hidden, the newest push is popped and shown at once,
 * while later pushes wait. Show chooses one of three modes from the new item's type: equipment
 * with a fighting difference, a potion compared by level, or a skill book. It may also skip an
 * entry by calling Next. Change, ChangeDrug and SetSkill act on m_showing, record its new item in
 * m_preItem and call Next, which shows the next pending entry or hides the popup once the stack is
 * empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIEquipmentTipsControl : UIPanelControl
{
    [SerializeField]
    private UILabel m_text;

    [SerializeField]
    private UILabel m_DesText;

    [SerializeField]
    private UILabel m_name;

    [SerializeField]
    private UISprite m_sp;

    [SerializeField]
    private GameObject m_go;

    [SerializeField]
    private UISprite m_qua;

    [SerializeField]
    private GameObject m_equBtn;

    [SerializeField]
    private GameObject m_drugBtn;

    [SerializeField]
    private GameObject m_bookBtn;

    // 数据栈
    private Stack<ShowNode> m_stack;

    /// <summary>
    /// The entry popped by the last Show; the action buttons read its new item.
    /// </summary>
    private ShowNode m_showing;

    /// <summary>
    /// The item most recently chosen through an action button. Show uses it in place of the
    /// player-data item for the same Equipment value, and Close and an empty stack reset it to
    /// null.
    /// </summary>
    private Item m_preItem;


    void Awake()
    {
        m_stack = new Stack<ShowNode>();
        // The popup starts hidden, so the first SetData both pushes and shows.
        m_go.SetActive(false);
    }

    /// <summary>
    /// 清数据
    /// </summary>
    public void Clear()
    {
        this.m_go.SetActive(false);
        this.m_stack.Clear();
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="old">已穿装备</param>
    /// <param name="newItem">被推荐装备</param>
    public void SetData(Item old, Item newItem)
    {
        // 压栈
        ShowNode _show = new ShowNode();
        _show.m_old = old;
        _show.m_newItem = newItem;
        m_stack.Push(_show);

        // Only a hidden popup starts Show. While one entry is on screen, new pairs just stack up,
        // and because the stack is last-in-first-out, the newest waiting pair comes next.
        if (!m_go.activeSelf)
        {
            this.m_go.SetActive(true);

            Show();
        }
    }

    public void Close()
    {
        // Dismissing the popup drops m_preItem, so the next entry compares against the worn item
        // again.
        m_preItem = null;
        Next();
    }

    public void Next()
    {
        if (m_stack.Count > 0)
        {
            Show();
        }
        else
        {
            m_go.SetActive(false);
            m_preItem = null;
        }
    }
    /// <summary>
    /// 更换装备确定回调
    /// </summary>
    public void Change()
    {
        ProtoNetWorkMessage.c2gs_equip_item equip = new ProtoNetWorkMessage.c2gs_equip_item();
        // index is the new item's PackagePos, and part is the slot number that GetEquipMent
        // derives from its Equipment value.
        equip.index = this.m_showing.m_newItem.PackagePos;
        equip.part = (int)(SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMent(this.m_showing.m_newItem.Equipment));

        SingleInstance<MapServer>.instance.Send(equip, ProtoNetWorkMessage.GameCode.cmd_c2gs_equip_item);

        m_preItem = m_showing.m_newItem;
        Next();
    }


    /// <summary>
    /// 更换药水
    /// </summary>
    public void ChangeDrug()
    {
        ProtoNetWorkMessage.c2gs_quick_item_change change = new ProtoNetWorkMessage.c2gs_quick_item_change();
        // index is the new item's Autodrink value, the same 1 or 3 that Show used to choose potion
        // mode.
        change.index = this.m_showing.m_newItem.Autodrink;
        change.value = this.m_showing.m_newItem.ItemID;
        SingleInstance<MapServer>.instance.Send(change, ProtoNetWorkMessage.GameCode.cmd_c2gs_quick_item_change);

        // 添加替换为快捷键
        if (m_showing.m_newItem.Autodrink == 1)
        {
            SingleInstance<GameGlobalData>.instance.settingData.DrinkHpId = m_showing.m_newItem.ItemID;
        }
        else if (m_showing.m_newItem.Autodrink == 3)
        {
            SingleInstance<GameGlobalData>.instance.settingData.DrinkMpId = m_showing.m_newItem.ItemID;
        }

        // 快捷键
        if (SingleInstance<GameGlobalData>.instance.settingData.QuickKeyOne == m_showing.m_old.ItemID)
        {
            // Each quick key that holds the old potion's ID is moved to the new one, slot one as
            // index 5 and slot two as index 6. Both keys are checked independently, so a potion
            // held in both keys is replaced in both.
            ProtoNetWorkMessage.c2gs_quick_item_change change1 = new ProtoNetWorkMessage.c2gs_quick_item_change();
            change1.index = 5;
            change1.value = m_showing.m_newItem.ItemID;
            SingleInstance<MapServer>.instance.Send(change1, ProtoNetWorkMessage.GameCode.cmd_c2gs_quick_item_change);
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BLL_UI_SetQuickItem, QuickIndex_Type.QuickIndex1, m_showing.m_newItem);
            SingleInstance<GameGlobalData>.instance.settingData.QuickKeyOne = m_showing.m_newItem.ItemID;
        }

        if (SingleInstance<GameGlobalData>.instance.settingData.QuickKeyTwo == m_showing.m_old.ItemID)
        {
            ProtoNetWorkMessage.c2gs_quick_item_change change2 = new ProtoNetWorkMessage.c2gs_quick_item_change();
            change2.index = 6;
            change2.value = m_showing.m_newItem.ItemID;
            SingleInstance<MapServer>.instance.Send(change2, ProtoNetWorkMessage.GameCode.cmd_c2gs_quick_item_change);
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BLL_UI_SetQuickItem, QuickIndex_Type.QuickIndex2, m_showing.m_newItem);
            SingleInstance<GameGlobalData>.instance.settingData.QuickKeyTwo = m_showing.m_newItem.ItemID;
        }

        m_preItem = m_showing.m_newItem;
        Next();
    }


    /// <summary>
    /// 查看技能
    /// </summary>
    public void SetSkill()
    {
        // All panels are closed before the skill panel opens, and UISkill.m_rowIndex is set before
        // OpenUI runs. The active dictionary is checked first; a name found in neither dictionary
        // only closes the panels.
        SingleInstance<UIManager>.instance.CloseAllUI();
        if (SingleInstance<TipsManager>.instance.m_skillIndexDicA.ContainsKey(m_showing.m_newItem.Name))
        {
            UISkill.m_rowIndex = SingleInstance<TipsManager>.instance.m_skillIndexDicA[m_showing.m_newItem.Name];
            SingleInstance<UIManager>.instance.OpenUI<UISkill>(PanelShowStyle.CenterScaleBigNomal).SetType(SkillType.Actively);
        }
        else if (SingleInstance<TipsManager>.instance.m_skillIndexDicP.ContainsKey(m_showing.m_newItem.Name))
        {
            UISkill.m_rowIndex = SingleInstance<TipsManager>.instance.m_skillIndexDicP[m_showing.m_newItem.Name];
            SingleInstance<UIManager>.instance.OpenUI<UISkill>(PanelShowStyle.CenterScaleBigNomal).SetType(SkillType.Passivity);
        }

        m_preItem = m_showing.m_newItem;
        Next();
    }

    void Show()
    {
        // Every mode control is hidden first, so only the branch taken below turns its own
        // controls back on. An item that matches no branch shows just the preview, name and
        // quality.
        this.m_equBtn.SetActive(false);
        this.m_drugBtn.SetActive(false);
        m_bookBtn.SetActive(false);
        this.m_text.gameObject.SetActive(false);
        this.m_DesText.gameObject.SetActive(false);

        // Show must only be reached with a non-empty stack: SetData pushes first, and Next checks
        // the count.
        this.m_showing = m_stack.Pop();

        // 预览图
        this.m_sp.spriteName = m_showing.m_newItem.info.m_bagicon;

        //战力差值
        if (m_showing.m_newItem.GetItemType == ITEM_TYPE.EQUIP_ITEM || m_showing.m_newItem.GetItemType == ITEM_TYPE.HONOR_ITEM)
        {
            this.m_equBtn.SetActive(true);
            m_text.gameObject.SetActive(true);

            EquipMents _equips = SingleInstance<GameGlobalData>.instance.playerData.m_equips;
            // The comparison item is re-read from the player's worn equipment for the new item's
            // slot, replacing whatever SetData was given.
            m_showing.m_old = SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMentItem(_equips.GetEquipMent(m_showing.m_newItem.Equipment));
            // m_preItem replaces it when it has the same Equipment value, unless that value is 8
            // or 9 and the slot is empty in player data. In that case the empty slot is kept and
            // the full Fighting value is shown.
            if (m_preItem != null && m_preItem.Equipment == m_showing.m_newItem.Equipment && !((m_preItem.Equipment == 8 || m_preItem.Equipment == 9) && m_showing.m_old == null)) {
                m_showing.m_old = m_preItem;
            }

            m_text.color = new Color(224f / 255f, 90f / 255f, 9f / 255f);

            // 品质,装备提示
            if (m_showing.m_old == null)
            {
                // When nothing is worn, the new item's whole Fighting value is shown.
                m_text.text = m_showing.m_newItem.Fighting.ToString();
            }
            else
            {
                // For example, new Fighting 1200 against old 1000 gives abc 200, shown as "200";
                // equal values show "0" in white.
                int abc = m_showing.m_newItem.Fighting - m_showing.m_old.Fighting;
                if (abc > 0)
                {
                    m_text.text = abc.ToString();
                }
                else if (abc < 0)
                {
                    // A weaker item is skipped: Next shows the following entry at once, and this
                    // method stops there so that entry keeps its own text.
                    m_text.text = (-abc).ToString();
                    m_text.color = new Color(224f / 255f, 90f / 255f, 9f / 255f);
                    Next();
                    return;
                }
                else
                {
                    m_text.text = "0";
                    m_text.color = Color.white;
                }
            }
        }
        else if (m_showing.m_newItem.Autodrink == 1 || m_showing.m_newItem.Autodrink == 3)
        {

            // 药水提示
            this.m_drugBtn.SetActive(true);
            m_DesText.gameObject.SetActive(true);
            if (m_showing.m_newItem.Autodrink == 1)
            {
                int m_HpId = SingleInstance<GameGlobalData>.instance.settingData.DrinkHpId;    //修改为切换玩家当前药水
                // The comparison potion is built from the stored HP or MP drink ID, then replaced
                // by m_preItem when it shares the new item's Equipment value.
                m_showing.m_old = new Item(m_HpId);
            }
            else
            {
                int m_MpId = SingleInstance<GameGlobalData>.instance.settingData.DrinkMpId;    //修改为切换玩家当前药水
                m_showing.m_old = new Item(m_MpId);
            }

            if (m_preItem != null && m_preItem.Equipment == m_showing.m_newItem.Equipment)
            {
                m_showing.m_old = m_preItem;
            }


            if (m_showing.m_old == null)
            {
                m_DesText.text = m_showing.m_newItem.Description;
            }
            else
            {
                // Only a strictly higher EquipLevel is shown. For example, new level 20 against
                // old 20 gives 0, and the entry is skipped through Next.
                int abc = m_showing.m_newItem.EquipLevel - m_showing.m_old.EquipLevel;
                if (abc <= 0)
                {
                    Next();
                }
                else
                {
                    m_DesText.text = m_showing.m_newItem.Description;
                }
            }
        }
        else if (m_showing.m_newItem.detailtype == 1)
        {
            // 技能
            m_DesText.gameObject.SetActive(true);
            m_bookBtn.SetActive(true);
            m_DesText.text = m_showing.m_newItem.Description;
        }

        // The name label gets its quality-based coloring from Helpers, and the frame sprite
        // follows the same quality.
        SingleInstance<Helpers>.instance.GetStringByQuality(m_showing.m_newItem.Name, m_showing.m_newItem.Quality, m_name);
        m_qua.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(m_showing.m_newItem.Quality);
    }

    /// <summary>
    /// m_old is overwritten in Show for equipment and potion entries, so the worn item passed to
    /// SetData stays in use only for other kinds; ChangeDrug matches quick keys against m_old's
    /// ItemID.
    /// </summary>
    protected class ShowNode
    {
        public Item m_old;
        public Item m_newItem;
    }
}
