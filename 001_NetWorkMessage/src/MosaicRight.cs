/*
 * Drives the gem socket panel for one selected piece of equipment: punching holes, inlaying a gem
 * into an empty hole, and feeding spare gems into an inlaid gem to raise its level, either by hand
 * or in a repeating auto mode. An equipment change event draws every hole into the per-hole widget
 * lists and records each hole's state in BoxState. Clicking a hole parses its number from the
 * object name, and ShowBottomInfo uses that hole's state to pick the punch, inlay or upgrade
 * panel. The buttons send c2gs_stone_hole or c2gs_stone_inlay requests, and the server's answer
 * arrives through the GemInlayResult event, which redraws the equipment and, in auto mode, submits
 * the next round. curEquipMent, CurrrentIndex, BoxState and the list and ml buffers are the state
 * these steps share.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using System.Linq;
using System.Collections.Generic;
using System;
using SingleInstance;

public class MosaicRight : MonoBehaviour {

    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UISprite m_qua;
    [SerializeField]
    private UILabel m_level;
    [SerializeField]
    private UILabel m_strongLv;

    //镶嵌脸谱武器名
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private GameObject m_strangleBackObj;

    //各个孔位按钮
    [SerializeField]
    private List<GameObject> m_gemsHole; 

    //获取孔位信息
    [SerializeField]
    private List<GameObject> m_nogems;
    /// <summary>
    /// Like the other per-hole lists, m_lock is indexed by hole_id - 1, and Recaver walks every
    /// per-hole list up to m_gemsHole.Count, so each must hold at least that many entries.
    /// </summary>
    [SerializeField]
    private List<UISprite> m_lock; 

    //添加符文icon,宝石信息提示
    [SerializeField]
    private List<GameObject> m_addInlay;
    [SerializeField]
    private List<UILabel> m_holeDescs;
    [SerializeField]
    private List<UISprite> m_gemicons;
    [SerializeField]
    private List<UILabel> m_gemName;
    [SerializeField]
    private List<UISprite> m_gemGua;
    [SerializeField]
    private List<GameObject> m_remind;          //提示是否可以升级
    [SerializeField]
    private List<GameObject> m_uplevelObj;      //升级所需经验
    [SerializeField]
    private List<UILabel> m_gematt;             //属性加成
    [SerializeField]
    private List<UILabel> m_jindu;              //宝石经验
    [SerializeField]
    private List<GameObject> m_linitation;      //装备等级限到了多少

    //孔位选择框
    [SerializeField]
    private GameObject m_choose;

    //底部提示文字
    [SerializeField]
    private UILabel m_label;

    //面板——————打孔
    [SerializeField]
    private GameObject m_punching;
    [SerializeField]
    private UILabel m_condiction;
    [SerializeField]
    private UILabel m_coin;
    [SerializeField]
    private UILabel m_gold;

    //面板——————镶嵌
    [SerializeField]
    private GameObject m_inaly;
    [SerializeField]
    private GameObject m_haveGem;
    /// <summary>
    /// Inlay slots. Each slot's object name must parse as an integer equal to its position, because
    /// InlyBottmGemsCallBack turns the name into an index into list. Its icon, lv and num children
    /// are found by name.
    /// </summary>
    [SerializeField]
    private GameObject[] m_gem;
    [SerializeField]
    private UILabel m_gemDes1;      //宝石名
    [SerializeField]
    private UILabel m_gemDes2;      //宝石描述
    [SerializeField]
    private GameObject m_noGemLab;
    [SerializeField]
    private GameObject m_inlyChoose;
    [SerializeField]
    private GameObject[] mTipObj;       //item No 提示

    //面板——————升级
    [SerializeField]
    private GameObject m_upGem;
    /// <summary>
    /// Upgrade slots, named the same way as m_gem but indexing ml, with an extra gemschooes child
    /// whose active state marks the slot as selected.
    /// </summary>
    [SerializeField]
    private GameObject[] m_upGems;
    [SerializeField]
    private UILabel m_upCoin;
    [SerializeField]
    private GameObject m_upBtn;
    [SerializeField]
    private GameObject m_autoBtn;
    [SerializeField]
    private GameObject m_stopAutoBtn;
    /// <summary>
    /// Kept in step with gou by UpOrAuto, AutoOrStop and ToggleChangeCallBack; when it is on, the
    /// auto button replaces the manual upgrade button.
    /// </summary>
    [SerializeField]
    private UIToggle m_toggle;
    [SerializeField]
    private UILabel m_upObj;
    [SerializeField]
    private GameObject m_upDao;
    [SerializeField]
    private UILabel m_fighting;                     //战力

    //打孔信息字段
    private Part_holeDef def;
    private EquipMent curEquipMent;
    /// <summary>
    /// Mirrors the toggle: true shows the auto upgrade controls, false shows the single upgrade
    /// button.
    /// </summary>
    private bool gou;
    /// <summary>
    /// Holds one value per hole: 0 for a hole not yet punched, the hole's stone type for an empty
    /// punched hole, or the inlaid stone's data id otherwise. GemBackCallBack reads it to choose
    /// the bottom panel.
    /// </summary>
    private int[] BoxState;
    /// <summary>
    /// Level of the gem in each hole, 0 when empty. It is copied into stoneLvNow on selection and
    /// compared with the global inlay level cap.
    /// </summary>
    private int[] stoneLv;
    private int stoneLvNow;
    /// <summary>
    /// Holds the 1-based number parsed from the hole object's name, so every per-hole array is read
    /// at CurrrentIndex - 1. It stays 0 until a hole is clicked.
    /// </summary>
    private int CurrrentIndex;                      //孔位0-5
    private Item_Stone_Type curType;                //孔位类型
    /// <summary>
    /// Punch costs and level requirement for the selected hole. ShowBottomInfo caches them, and
    /// PunchBtnCallBack checks them again before the request is sent.
    /// </summary>
    private int holeCoinCost;
    private int holeGoldCost;
    private int holePlayerLevel;

    //镶嵌宝石字段
    private int inlySelteGemId;
    /// <summary>
    /// Bind flag of the chosen inlay gem, paired with inlySelteGemId (0 means nothing picked). Both
    /// are copied into the single stone entry of the inlay request.
    /// </summary>
    private int inlyBind;

    //显示装备属性
    [SerializeField]
    private Prop mEquipProp;

    //升级宝石字段
    private int gemUPId;
    /// <summary>
    /// Total bind-coin cost of the current upgrade selection. Only RefGemUpCost writes it, and
    /// UPGemEvent's affordability check reads it.
    /// </summary>
    private int gemUpCostCoin;
    /// <summary>
    /// Piles chosen in the upgrade panel, each a BottonGemsData taken from ml; a pile's order field
    /// identifies the slot that added it.
    /// </summary>
    private List<BottonGemsData> gemUPSeleteGems = new List<BottonGemsData>();

    private int playerLevelLimit;   //宝石等级限制
    /// <summary>
    /// True while auto upgrading; StoneinlayRsult uses it to decide whether to submit another round
    /// after a reply.
    /// </summary>
    private bool bAutoUP;

    /// <summary>
    /// Registers the panel's event handlers and allocates BoxState and stoneLv with one entry per
    /// hole button, so both arrays match m_gemsHole's length from here on.
    /// </summary>
    private void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.GemInlayRefresh, RefreshEquip);
        SingleInstance<UIEventManager>.instance.AddEvent<int, int>(UIEventEnum.GemInlayResult, StoneinlayRsult);
        SingleInstance<UIEventManager>.instance.AddEvent<EquipMent, bool>(UIEventEnum.GemInlayItemChange, GemInlayItemChange);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.GemInlayItemRecaver, Recaver);

        BoxState = new int[m_gemsHole.Count];
        stoneLv = new int[m_gemsHole.Count];
        foreach (GameObject go in m_gemsHole)
        {
            UIEventListener.Get(go).onClick += GemBackCallBack;
        }

        foreach (var v in m_gem)
        {
            UIEventListener.Get(v).onClick += InlyBottmGemsCallBack;
        }

        foreach (var v in m_upGems)
        {
            UIEventListener.Get(v).onClick += UPGemBottmGemsCallBack;
        }

        UIEventListener.Get(m_autoBtn).onClick = GemAutoUPCallBack;
        UIEventListener.Get(m_stopAutoBtn).onClick = GemStopUPCallBack;

    }

    /// <summary>
    /// Unhooks the event handlers and slot click handlers that Awake added, so a destroyed panel
    /// stops receiving inlay events.
    /// </summary>
    private void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.GemInlayRefresh, RefreshEquip);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int, int>(UIEventEnum.GemInlayResult, StoneinlayRsult);
        SingleInstance<UIEventManager>.instance.RemoveEvent<EquipMent, bool>(UIEventEnum.GemInlayItemChange, GemInlayItemChange);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.GemInlayItemRecaver, Recaver);

        foreach (GameObject go in m_gemsHole)
        {
            UIEventListener.Get(go).onClick -= GemBackCallBack;
        }

        foreach (var v in m_gem)
        {
            UIEventListener.Get(v).onClick -= InlyBottmGemsCallBack;
        }

        foreach (var v in m_upGems)
        {
            UIEventListener.Get(v).onClick -= UPGemBottmGemsCallBack;
        }
    }

    /// <summary>
    /// 镶嵌成功
    /// </summary>
    /// <param name="stoneId">宝石ID默认镶嵌是打孔都是0</param>
    private void StoneinlayRsult(int result,int stoneId)
    {
        // Result 0 means success: the equipment is redrawn from its updated data. In auto mode,
        // SetAutoGemUPState(true) then picks the first pile of the rebuilt ml and sends the next
        // request.
        if (result == 0)
        {
            RefreshEquip();
            if (bAutoUP)
                SetAutoGemUPState(bAutoUP);
            AudioPlayHelper.PlaySFX(4011);
        }
        else
        {
            // Any non-zero result ends auto mode before the error text is chosen below.
            if (bAutoUP)
            {
                bAutoUP = false;
                SetAutoGemUPState(false);
            }
            AudioPlayHelper.PlaySFX(4012);
        }
        // Known error codes map to a red tip text; codes not listed here produce only the failure
        // sound.
        if (result == (int)ProtoErrorCode.STONE_EQUIP_DEF_NOT_FOUND)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewsTips, "[ff0000]" + SingleInstance<LanguageManager>.instance.GetValueById(70072));
        }
        else if (result == (int)ProtoErrorCode.STONE_REMOVE_EQUIP_NUMBER_ERROR)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewsTips, "[ff0000]" + SingleInstance<LanguageManager>.instance.GetValueById(70091));
        }
        else if (result == (int)ProtoErrorCode.PACKAGE_ITEM_FAIL)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewsTips, "[ff0000]" + SingleInstance<LanguageManager>.instance.GetValueById(70092));
        }
        else if (result == (int)ProtoErrorCode.ERROR_BIND_COIN_LACK)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewsTips, "[ff0000]" + SingleInstance<LanguageManager>.instance.GetValueById(70063));
        }
        else if (result == (int)ProtoErrorCode.ERROR_GOLD_LACK)
        {
            string temp = string.Format(SingleInstance<LanguageManager>.instance.GetValueById(900220),
           SingleInstance<LanguageManager>.instance.GetValueById(300028));
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewsTips, "[ff0000]" + temp);
        }
        else if (result == (int)ProtoErrorCode.ERROR_ROLE_LEVEL_TOO_LOW)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewsTips, "[ff0000]" + SingleInstance<LanguageManager>.instance.GetValueById(70094));
        }
        else if (result == (int)ProtoErrorCode.STONE_INLAY_EQUIP_LEVEL_TOO_LOW)
        {
            // For this error, stoneId names the stone whose required role level is shown in the
            // message.
            StoneDef sd = SingleInstance<StoneDefManager>.instance.GetDataByID(stoneId);
            if (sd != null)
            {
                string temp = string.Format(SingleInstance<LanguageManager>.instance.GetValueById(70222), sd.m_role_level);
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, temp);
            }
            else
            {
                Debug.LogError("服务器给的宝石id，配置里没有！！或者是已经是最高级");
            }
        }
        else if (result == (int)ProtoErrorCode.STONE_INLAY_NO_COIN)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewsTips, "[ff0000]" + SingleInstance<LanguageManager>.instance.GetValueById(70096));
        }
        else if (result == (int)ProtoErrorCode.STONE_INLAY_NO_GOLD)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewsTips, "[ff0000]" + SingleInstance<LanguageManager>.instance.GetValueById(70097));
        }
    }

    /// <summary>
    /// Redraws the current equipment and re-selects the current hole, which rebuilds the bottom
    /// panel. It needs CurrrentIndex to be 1 or more, since the hole button is taken at
    /// CurrrentIndex - 1.
    /// </summary>
    private void RefreshEquip()
    {
        GemInlayItemChange(curEquipMent);
        GemBackCallBack(m_gemsHole[CurrrentIndex - 1]);
    }

    #region OpenUI

    private void GemInlayItemChange(EquipMent _equipM, bool isClick = false)
    {
        // Switching to different equipment resets the upgrade controls to manual. This comparison
        // must come before Recaver, which clears curEquipMent.
        if (_equipM != curEquipMent)
        {
            UpOrAuto(false);
        }
        // With no equipment or no item, the panel shows a message and keeps its previous state and
        // curEquipMent.
        if (_equipM == null || _equipM.m_Item == null)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(852006));
            return;
        }
        // Every hole is first reset to the locked, unpunched look, so holes missing from the
        // equipment's stone list stay locked with BoxState 0.
        Recaver();

        curEquipMent = _equipM;
        #region 设置装备双击和长按下的信息
        PropData data = new PropData(_equipM, _equipM.m_Item.number, false);
        mEquipProp.Set(data);
        #endregion
        m_strongLv.text = "+" + _equipM.m_curStrongLv;
        m_level.text = Helpers.instance.GetStringByQuality(_equipM.m_Item.Name, _equipM.m_Item.Quality, null) + "[fff9db] Lv." + _equipM.m_Item.EquipLevel + "[-]";
        m_qua.spriteName = Helpers.instance.GetQualityIconName(_equipM.m_Item.Quality);
        m_strangleBackObj.SetActive(true);

        //战力
        m_fighting.text = curEquipMent.GetAllFightingOfStone().ToString();

        //孔位类型
        List<Stone_Item_Info> stoneList = curEquipMent.GetStone_Item_Info.OrderBy(p => p.hole_id).ToList();

        //孔位属性
        def = SingleInstance<Part_holeDefManager>.instance.GetDataByID(_equipM.m_index);

        // Each Stone_Item_Info's hole_id is 1-based and is used at hole_id - 1 in every per-hole
        // list and array.
        if (def != null)
        {
            for (int i = 0; i < stoneList.Count; i++)
            {
                Stone_Item_Info info = stoneList[i];
                if (info.strone_data_id > 0)    //有宝石，处理宝石显示
                {
                    m_gemicons[stoneList[i].hole_id - 1].gameObject.SetActive(true);
                    m_nogems[stoneList[i].hole_id - 1].SetActive(false);

                    StoneDef sd = SingleInstance<StoneDefManager>.instance.GetDataByID(stoneList[i].strone_data_id);
                    // Storing the stone's data id in BoxState sends this hole to the upgrade
                    // branch of GemBackCallBack; the level string is parsed into stoneLv.
                    BoxState[stoneList[i].hole_id - 1] = stoneList[i].strone_data_id;
                  

                    stoneLv[stoneList[i].hole_id - 1] = int.Parse(stoneList[i].lv);

                    TextureManager.instance.ChangeSpriteByName(m_gemicons[stoneList[i].hole_id - 1], stoneList[i].icon);
                    m_gemName[stoneList[i].hole_id - 1].text = Helpers.Language(stoneList[i].strone_data_id);
                    m_remind[stoneList[i].hole_id - 1].SetActive(stoneList[i].IsCanHoleStoneUp);
                    ItemDef itemDef = SingleInstance<ItemDefManager>.instance.GetDataByID(info.strone_data_id);
                    m_gemGua[stoneList[i].hole_id - 1].spriteName = Helpers.instance.GetQualityIconName(itemDef.m_quality);
                    GlobalVariableDef def = SingleInstance<GlobalVariableDefManager>.instance.GetDataByID(1);

                    // Below the global inlay level cap, the hint shows the next level; for
                    // example, lv "3" shows 4. At or above the cap, the hint is hidden.
                    if (int.Parse(info.lv) >= def.m_gemInlayLevel)
                    {
                        m_uplevelObj[stoneList[i].hole_id - 1].SetActive(false);
                    }
                    else
                    {
                        m_uplevelObj[stoneList[i].hole_id - 1].SetActive(true);
                        m_uplevelObj[stoneList[i].hole_id - 1].transform.GetComponentInChildren<UILabel>().text =
                            string.Format(Helpers.Language(930601), int.Parse(stoneList[i].lv) + 1);
                    }

                    m_gematt[stoneList[i].hole_id - 1].text = info.desc;
                    m_gematt[stoneList[i].hole_id - 1].color = UnityEngine.Color.green;

                    if (int.Parse(info.lv) >= SingleInstance<GlobalVariableDefManager>.instance.GetDataByID(1).m_gemInlayLevel)
                    {
                        m_jindu[stoneList[i].hole_id - 1].gameObject.SetActive(false);
                        m_linitation[stoneList[i].hole_id - 1].SetActive(true);
                    }
                    else
                    {
                        m_jindu[stoneList[i].hole_id - 1].gameObject.SetActive(true);
                        m_linitation[stoneList[i].hole_id - 1].SetActive(false);
                        // The experience bar divides as float, so exp 30 of uplevel_exp 120 shows
                        // "30/120" with a fill of 0.25 rather than an integer 0.
                        m_jindu[stoneList[i].hole_id - 1].text = info.exp + "/" + sd.m_uplevel_exp;
                        m_jindu[stoneList[i].hole_id - 1].transform.FindChild("exp").GetComponent<UISprite>().fillAmount = (float)info.exp / sd.m_uplevel_exp;
                    }
                }
                else
                {
                    // An empty punched hole shows the add icon and its attribute text in gray.
                    // Storing the hole's stone type in BoxState makes a click open the inlay panel
                    // for that type.
                    m_nogems[stoneList[i].hole_id - 1].gameObject.SetActive(true);
                    m_gemicons[stoneList[i].hole_id - 1].gameObject.SetActive(false);
                    m_lock[stoneList[i].hole_id - 1].gameObject.SetActive(false);
                    m_addInlay[stoneList[i].hole_id - 1].SetActive(true);
                    m_holeDescs[stoneList[i].hole_id - 1].text = SingleInstance<Helpers>.instance.GetStoneAttributeByType((Item_Stone_Type)stoneList[i].type);
                    m_holeDescs[stoneList[i].hole_id - 1].color = UnityEngine.Color.gray;
                    BoxState[stoneList[i].hole_id - 1] = stoneList[i].type;

                }
            }
        }

        // When isClick is set, the first hole is selected so the bottom panel matches the newly
        // chosen equipment.
        if (isClick)
        {
            GemBackCallBack(m_gemsHole[0]);
        }
    }

    /// <summary>
    /// Returns the panel to its no-equipment state: every hole locked with red NONE text, BoxState
    /// and stoneLv zeroed, all bottom panels and selection frames hidden, and no upgrade or inlay
    /// gem selected.
    /// </summary>
    private void Recaver()
    {
        curEquipMent = null;
        m_icon.spriteName = string.Empty;
        m_strongLv.text = string.Empty;
        m_level.text = string.Empty;
        m_qua.spriteName = string.Empty;
        m_strangleBackObj.SetActive(false);
        for (int i = 0; i < m_gemsHole.Count; i++)
        {
            m_nogems[i].gameObject.SetActive(true);
            m_lock[i].gameObject.SetActive(true);
            m_addInlay[i].SetActive(false);
            m_gemicons[i].gameObject.SetActive(false);
            m_remind[i].SetActive(false);
            m_holeDescs[i].text = SingleInstance<Helpers>.instance.GetStoneAttributeByType(Item_Stone_Type.NONE);
            m_holeDescs[i].color = UnityEngine.Color.red;
            BoxState[i] = 0;
            stoneLv[i] = 0;
        }
        m_label.text = Helpers.Language(990502);
        m_punching.SetActive(false);
        m_inaly.SetActive(false);
        m_upGem.SetActive(false);
        m_choose.SetActive(false);
        m_inlyChoose.SetActive(false);
        gemUPSeleteGemsClear();

        inlySelteGemId = 0;
    }

    /// <summary>
    /// Empties the upgrade selection and hides every slot's gemschooes marker, so the selection
    /// list and the visuals agree.
    /// </summary>
    public void gemUPSeleteGemsClear()
    {
        gemUPSeleteGems.Clear();

        for (int i = 0; i < m_upGems.Length; i++)
        {
            m_upGems[i].transform.FindChild("gemschooes").gameObject.SetActive(false);
        }
    }

    #endregion

    #region 镶嵌升级

    /// <summary>
    /// 点击中间孔位回调
    /// </summary>
    /// <param name="sender"></param>
    public void GemBackCallBack(GameObject sender)
    {
        string selectName = sender.name;
        // The selection frame is reparented under the clicked hole and its local transform reset,
        // so it sits exactly over that button.
        m_choose.transform.parent = sender.transform;
        m_choose.transform.localPosition = Vector3.zero;
        m_choose.transform.localScale = Vector3.one;
        m_choose.SetActive(true);

        // Any upgrade selection belongs to the previous view and is dropped before the panel is
        // rebuilt.
        gemUPSeleteGems.Clear();

        int type;           //镶嵌状态

        // Hole buttons are expected to be named with an underscore followed by their 1-based
        // number; for example, "hole_3" gives index 3 and reads BoxState[2]. Names without an
        // underscore only move the frame.
        if (selectName.Contains("_"))
        {
            int index;
            if (int.TryParse(selectName.Split('_')[1], out index))
            {
                // Selecting a different hole resets the upgrade controls to manual, which also
                // stops auto mode. Re-selecting the same hole, as RefreshEquip does after each
                // reply, keeps auto mode running.
                if (CurrrentIndex != index)
                {
                    UpOrAuto(false);
                }
                CurrrentIndex = index;
                // BoxState decides the panel: 0 means punch, 1 to 11 means inlay, and anything
                // else means upgrade, with the value passed on as the stone id.
                type = BoxState[index - 1];
                stoneLvNow = stoneLv[index - 1];

                //类型0为打孔，1-11为镶嵌，12-15为合石
                if (type.Equals(0))
                {
                    m_label.text = Helpers.Language(990502);
                }
                else if (type > 0 && type < 12)
                {
                    m_label.text = Helpers.Language(990501);
                    // curType records the hole's stone type, taken from the equipment's own hole
                    // data.
                    curType = (Item_Stone_Type)curEquipMent.GetStone_Item_Info.Find(x => x.hole_id.Equals(index)).type;
                }
                else
                {
                    m_label.text = Helpers.Language(990501);
                }
                ShowBottomInfo(type);
            }
            else
            {
                Debug.LogError("预设空位名字错误");
            }
        }
    }

    /// <summary>
    /// 把字符串表格数据解析成int型数组
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    private int[] Analysis(string s)
    {
        // Each table string is decoded into one value per hole, which ShowBottomInfo reads at
        // CurrrentIndex - 1.
        return SingleInstance<Helpers>.instance.NormalDecodeToInt(s);
    }

    #endregion

    #region 中间展示镶嵌信息相关

    /// <summary>
    /// 底部展示孔位信息
    /// </summary>
    /// <param name="type">孔位状态</param>
    private void ShowBottomInfo(int type)
    {
        // All four bottom panels and the inlay frame are hidden first, so only the panel chosen
        // below is left visible.
        m_punching.SetActive(false);
        m_inlyChoose.SetActive(false);
        m_inaly.SetActive(false);
        m_upGem.SetActive(false);

        if (type.Equals(0))
        {
            if (def != null)
            {
                m_label.text = Helpers.Language(990502);
                m_punching.SetActive(true);
                // Each cost column holds one value per hole; hole 2 reads element 1 of each
                // decoded array.
                holeCoinCost = Analysis(def.m_coin_cost)[CurrrentIndex - 1];
                holeGoldCost = Analysis(def.m_gold_cost)[CurrrentIndex - 1];
                holePlayerLevel = Analysis(def.m_hole_level_limit)[CurrrentIndex - 1];

                // Costs the player cannot currently afford are shown in red, others in the normal
                // text colour; the punch button repeats the check before sending.
                if (Helpers.playerData.m_bindCoin < holeCoinCost)
                {
                    m_coin.text = "[ff2a00]" + holeCoinCost.ToString() + "[-]";
                }
                else
                {
                    m_coin.text = "[fff9db]" + holeCoinCost.ToString() + "[-]";
                }
                if (Helpers.playerData.m_gold < holeGoldCost)
                {
                    m_gold.text = "[ff2a00]" + holeGoldCost.ToString() + "[-]";
                }
                else
                {
                    m_gold.text = "[fff9db]" + holeGoldCost.ToString() + "[-]";
                }
                m_condiction.text = Helpers.Language(853005) + string.Format(Helpers.Language(853004), holePlayerLevel);
            }
            else
            {
                Debuger.LogError("partHole.xls没有相关数据，找策划");
            }
        }
        else if (type > 0 && type < 12)
        {
            m_label.text = Helpers.Language(990501);
            m_inaly.SetActive(true);
            m_gemDes1.text = string.Empty;
            m_gemDes2.text = string.Empty;
            // Calling RefreshGems with a hole type of 1 to 11 fills the inlay slots with matching
            // gems.
            RefreshGems(type);
        }
        else
        {
            m_upGem.SetActive(true);
            m_upCoin.text = string.Empty;
            // For an occupied hole, type is the inlaid stone's data id; it is kept in gemUPId and
            // passed to RefreshGems to build the upgrade piles.
            gemUPId = type;

            RefreshGems(type);
        }
    }

    /// <summary>
    /// 刷新镶嵌界面的宝石，或者升级界面的仓库数据
    /// </summary>
    /// <param name="state"></param>
    private void RefreshGems(int state)
    {
        // list is shared between both modes and rebuilt from scratch here, so slot indices line up
        // with the latest package contents.
        list.Clear();

        if (state > 0 && state < 12)
        {
            List<Item> tempList = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageTypeItem(ITEM_TYPE.GEM_ITEM);
            for (int i = 0; i < tempList.Count; i++)
            {
                int s = tempList[i].detailtype;
                // Only gems whose detail type equals the hole type and whose level is within the
                // global inlay limit are offered.
                if (s.Equals(state) && tempList[i].EquipLevel <= Helpers.globalVariable.m_gemInlayLevel)  //限制玩家能镶嵌的宝石等级
                {
                    list.Add(tempList[i]);
                }
            }
            tempList.Clear();
            tempList = null;

            //镶嵌     
            m_haveGem.SetActive(list.Count == 0 ? false : true);
            m_noGemLab.SetActive(list.Count == 0 ? true : false);

            if (list.Count == 0)
            {
                mTipObj[0].SetActive(true);
                mTipObj[1].SetActive(false);
            }
            else
            {
                mTipObj[1].SetActive(true);
                mTipObj[0].SetActive(false);
            }

            // Slot i shows list[i]. Slots past the end are blanked, and InlyBottmGemsCallBack
            // ignores clicks on them because their index is not below list.Count.
            for (int i = 0; i < m_gem.Length; i++)
            {
                if (i < list.Count)
                {
                    TextureManager.instance.ChangeSpriteByName(m_gem[i].transform.FindChild("icon").GetComponent<UISprite>(), list[i].Icon);
                    m_gem[i].transform.FindChild("lv").GetComponent<UILabel>().text = "Lv." + list[i].UseLevel;
                    m_gem[i].transform.FindChild("num").GetComponent<UILabel>().text = list[i].number.ToString();
                }
                else
                {
                    m_gem[i].transform.FindChild("icon").GetComponent<UISprite>().spriteName = string.Empty;
                    m_gem[i].transform.FindChild("lv").GetComponent<UILabel>().text = string.Empty;
                    m_gem[i].transform.FindChild("num").GetComponent<UILabel>().text = string.Empty;
                }
            }
        }
        else
        {
            // In upgrade mode, state is the inlaid stone's id, and every package gem of the same
            // stone type is collected as upgrade material.
            StoneDef sd = SingleInstance<StoneDefManager>.instance.GetDataByID(state);
            if (sd != null)
            {
                playerLevelLimit = sd.m_role_level;
                List<Item> tList = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageTypeItem(ITEM_TYPE.GEM_ITEM);

                for (int i = 0; i < tList.Count; i++)
                {
                    if (tList[i].detailtype == sd.m_type)
                    {
                        list.Add(tList[i]);
                    }
                }

                tList.Clear();
                tList = null;

                // Each package stack is split into piles of at most 99, one ml entry per pile.
                // lbNum numbers the piles across all stacks, so a pile's order equals its slot
                // index.
                ml.Clear();
                int temp = 0;
                int useNum = 0;
                int lbNum = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    // The value SegNum returns is used as the last pile's size, and useNum as the
                    // pile count. The loop counts useNum down, so only the final iteration gets
                    // temp and earlier ones get 99; with 3 piles and 52 returned, a stack gives
                    // 99, 99 and 52.
                    temp = Helpers.SegNum(list[i].number, 99, out useNum);
                    for (; useNum > 0; useNum--)
                    {
                        if (useNum == 1)
                            ml.Add(new BottonGemsData(list[i].ItemID, temp, lbNum, list[i].Bind));
                        else
                            ml.Add(new BottonGemsData(list[i].ItemID, 99, lbNum, list[i].Bind));
                        lbNum++;
                    }
                }

                // A gem already at the global cap cannot be fed: the panel shows the max-level
                // text, hides every slot and returns before the slot filling below.
                if (stoneLvNow >= SingleInstance<GlobalVariableDefManager>.instance.GetDataByID(1).m_gemInlayLevel)
                {
                    m_upObj.gameObject.SetActive(true);
                    m_upDao.SetActive(false);
                    m_upObj.text = SingleInstance<LanguageManager>.instance.GetValueById(800008);
                    m_upObj.color = UnityEngine.Color.green;
                    for (int i = 0; i < m_upGems.Length; i++)
                    {
                        m_upGems[i].gameObject.SetActive(false);
                    }
                    return;
                }

                // With no piles, the panel shows the red shortage text. Otherwise the slots are
                // filled from ml in order, and every marker is cleared.
                if (ml.Count == 0)
                {
                    m_upObj.gameObject.SetActive(true);
                    m_upObj.text = string.Format(SingleInstance<LanguageManager>.instance.GetValueById(900220),
                        SingleInstance<LanguageManager>.instance.GetValueById(950106));
                    m_upObj.color = UnityEngine.Color.red;
                    m_upDao.SetActive(false);
                    for (int i = 0; i < m_upGems.Length; i++)
                    {
                        m_upGems[i].gameObject.SetActive(false);
                    }
                }
                else
                {
                    m_upObj.gameObject.SetActive(false);
                    m_upDao.SetActive(true);
                    for (int i = 0; i < m_gem.Length; i++)
                    {
                        if (i < ml.Count)
                        {
                            TextureManager.instance.ChangeSpriteByName(m_upGems[i].transform.FindChild("icon").GetComponent<UISprite>(), ml[i].Icon);
                            m_upGems[i].transform.FindChild("lv").GetComponent<UILabel>().text = "Lv." + ml[i].UseLevel;
                            m_upGems[i].transform.FindChild("num").GetComponent<UILabel>().text = ml[i].number.ToString();
                            m_upGems[i].transform.FindChild("gemschooes").gameObject.SetActive(false);
                            m_upGems[i].gameObject.SetActive(true);
                        }
                        else
                        {
                            m_upGems[i].transform.FindChild("icon").GetComponent<UISprite>().spriteName = string.Empty;
                            m_upGems[i].transform.FindChild("lv").GetComponent<UILabel>().text = string.Empty;
                            m_upGems[i].transform.FindChild("num").GetComponent<UILabel>().text = string.Empty;
                            m_upGems[i].transform.FindChild("gemschooes").gameObject.SetActive(false);
                            m_upGems[i].gameObject.SetActive(false);

                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// 镶嵌界面底部提示栏
    /// </summary>
    /// <param name="go"></param>
    private void InlyBottmGemsCallBack(GameObject go)
    {
        // The slot's name is its index into list, so clicking a blank slot past the end of list
        // does nothing.
        int order = int.Parse(go.name);
        if (order < list.Count)
        {
            m_inlyChoose.transform.parent = go.transform;
            m_inlyChoose.transform.localPosition = Vector3.zero;
            m_inlyChoose.transform.localScale = Vector3.one;
            m_inlyChoose.SetActive(true);

            m_gemDes1.text = list[order].Name;
            // The item id and bind flag are kept for InlayBtnCallBack. The description is shown
            // only when the stone table has this id.
            inlySelteGemId = list[order].ItemID;
            inlyBind = list[order].Bind;
            StoneDef sd = SingleInstance<StoneDefManager>.instance.GetDataByID(inlySelteGemId);
            if (sd != null)
            {
                m_gemDes2.text = sd.m_desc;
            }
        }
    }

    /// <summary>
    /// 升级界面底部提示
    /// </summary>
    /// <param name="go"></param>
    private void UPGemBottmGemsCallBack(GameObject go)
    {
        // A click toggles the slot. A visible gemschooes marker means the slot is selected, so the
        // marker is hidden and the first selected pile with the same order is removed.
        int order = int.Parse(go.name);
        if (go.transform.FindChild("gemschooes").gameObject.activeInHierarchy)
        {
            go.transform.FindChild("gemschooes").gameObject.SetActive(false);

            for (int i = 0; i < gemUPSeleteGems.Count; i++)
            {
                if (gemUPSeleteGems[i].order == order)
                {
                    gemUPSeleteGems.RemoveAt(i);
                    break;
                }
            }
        }
        else if (order < ml.Count)
        {
            // An unselected slot is added only when its index has a pile in ml, so blank slots
            // cannot enter the selection.
            go.transform.FindChild("gemschooes").gameObject.SetActive(true);
            gemUPSeleteGems.Add(ml[order]);
        }

        // The cost label is recalculated after every toggle and turns red when bind coin falls
        // short of the new total.
        m_upCoin.text = RefGemUpCost().ToString();

        if (Helpers.playerData.m_bindCoin < RefGemUpCost())
        {
            m_upCoin.color = UnityEngine.Color.red;
        }
        else
        {
            m_upCoin.color = UnityEngine.Color.white;
        }
    }

    /// <summary>
    /// Sums number times coincost over the selected piles and caches the result in gemUpCostCoin;
    /// for example, piles of 99 and 5 at a coincost of 10 give 1040.
    /// </summary>
    private int RefGemUpCost()
    {
        gemUpCostCoin = 0;
        foreach (BottonGemsData temp in gemUPSeleteGems)
        {
            gemUpCostCoin += temp.number * temp.coincost;
        }
        return gemUpCostCoin;
    }

    #endregion

    #region 打孔按钮回调
    /// <summary>
    /// 打孔按钮回调
    /// </summary>
    public void PunchBtnCallBack()
    {
        // Checks role level, bind coin and gold against the values ShowBottomInfo cached for this
        // hole, stopping at the first shortfall with a message.
        if (holePlayerLevel > Helpers.level)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(852007));
            return;
        }

        if (holeCoinCost > SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(70052));
            return;
        }

        if (holeGoldCost > SingleInstance<GameGlobalData>.instance.playerData.m_gold)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(70143));
            return;
        }

        // The hole request carries the equipment's item id and the 1-based hole number; the reply
        // arrives through the GemInlayResult event.
        c2gs_stone_hole temp = new c2gs_stone_hole();
        temp.equip_id = curEquipMent.m_Item.ID;
        temp.pos = 2;
        temp.hole_id = CurrrentIndex;
        SingleInstance<MapServer>.instance.Send(temp, ProtoNetWorkMessage.GameCode.cmd_c2gs_stone_hole);
    }

    public void QuickRecharge()
    {
        SingleInstance<UIManager>.instance.OpenUI<UIVipPrepaid>(PanelShowStyle.CenterScaleBigNomal).ShowVIPPanel(VIPShowType.Prepaid);
    }


    public void SuitPropertyCallBack()
    {
        SingleInstance<UIManager>.instance.OpenUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal).SetCommand("0,300");
    }

    #endregion

    #region 镶嵌 升级 合成 自动炼化 回调

    /// <summary>
    /// 镶嵌按钮
    /// </summary>
    public void InlayBtnCallBack()
    {
        // inlySelteGemId stays 0 until a slot is clicked and is reset by Recaver, so 0 means no
        // gem was chosen.
        if (inlySelteGemId == 0)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(853015));
        }
        else
        {            
            // UpOrAuto sets bAutoUP to false whatever it is passed, so an inlay request leaves
            // auto mode off.
            UpOrAuto(bAutoUP);
            c2gs_stone_inlay temp = new c2gs_stone_inlay();
            // Inlaying uses the same request and op_type as upgrading, but sends a single stone
            // entry with a count of 1.
            temp.op_type = 1;
            temp.equip_id = curEquipMent.m_Item.ID;
            temp.hole_id = CurrrentIndex;
            stone_inlay_datas da = new stone_inlay_datas();
            da.bind = inlyBind;
            da.number = 1;
            da.stone_id = inlySelteGemId;
            temp.stone_data.Add(da);                                                                //暂时镶嵌一个
            SingleInstance<MapServer>.instance.Send(temp, ProtoNetWorkMessage.GameCode.cmd_c2gs_stone_inlay);

            AudioPlayHelper.PlaySFX(4005);
        }
    }

    /// <summary>
    ///炼化按钮回调
    /// </summary>
    public void UpGemCallBack()
    {
        // A manual upgrade sends whichever piles are currently selected, after the checks in
        // UPGemEvent.
        UPGemEvent();
    }

    public void GemAutoUPCallBack(GameObject go)
    {
        // Starting auto mode needs at least one manual selection. That selection and its markers
        // are discarded, and SetAutoGemUPState picks the first pile of ml itself.
        if (gemUPSeleteGems.Count > 0)
        {
            gemUPSeleteGems.Clear();

            for (int i = 0; i < m_upGems.Length; i++)
            {
                if (m_upGems[i].transform.FindChild("gemschooes").gameObject.activeInHierarchy)
                {
                    m_upGems[i].transform.FindChild("gemschooes").gameObject.SetActive(false);
                }
            }
            SetAutoGemUPState(true);
        }
        else if (gemUPSeleteGems.Count == 0)
        {
            // With nothing selected, the same prompt as an empty manual upgrade is shown and auto
            // mode is not started.
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(853015));
        }

    }

    /// <summary>
    /// Stopping clears the selection and switches the buttons back through
    /// SetAutoGemUPState(false).
    /// </summary>
    public void GemStopUPCallBack(GameObject go)
    {
        SetAutoGemUPState(false);
    }


    /// <summary>
    /// 设置自动炼化按钮状态
    /// </summary>
    /// <param name="b"></param>
    private void SetAutoGemUPState(bool b)
    {
        // bAutoUP is set first, so failures inside UPGemEvent, which call this method with false,
        // can switch it off before AutoOrStop reads it.
        bAutoUP = b;
        if (b)
        {
            // With no piles, auto mode cannot start. The recursive call with false already updates
            // the buttons, so this path returns early.
            if (ml.Count == 0)
            {
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(853016));
                SetAutoGemUPState(false);
                return;
            }
            // Each auto round feeds the first pile in ml. RefreshGems rebuilds ml after every
            // successful reply, so the next round takes whatever pile is first then.
            gemUPSeleteGems.Add(ml[0]);
            m_upCoin.text = RefGemUpCost().ToString();

            if (Helpers.playerData.m_bindCoin < RefGemUpCost())
            {
                m_upCoin.color = UnityEngine.Color.red;
            }
            else
            {
                m_upCoin.color = UnityEngine.Color.white;
            }
            gou = true;
            UPGemEvent();
        }
        else
        {
            gemUPSeleteGemsClear();
        }

        // A failed first round has already stopped auto mode through SetAutoGemUPState(false).
        AutoOrStop(bAutoUP);
    }

    private void UPGemEvent()
    {
        // The affordability check uses gemUpCostCoin as RefGemUpCost last computed it. On a
        // shortfall, a hint with an acquisition shortcut opens and auto mode stops.
        if (gemUpCostCoin > SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin)
        {
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(
                 HintType.ThreeButton,
                        SingleInstance<Helpers>.instance.GetLanguageString(70063),
                        SingleInstance<LanguageManager>.instance.GetValueById(901091),
                        delegate
                        {
                            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                            // The hint's extra button closes the hint and opens the acquisition
                            // path panel for a fixed item id.
                            UIGetPath.m_itemId = 80000004;
                            SingleInstance<UIManager>.instance.OpenUI<UIGetPath>(PanelShowStyle.Nomal);
                        });
            if (bAutoUP)
            {
                SetAutoGemUPState(false);
            }
        }
        else if (gemUPSeleteGems.Count == 0)
        {
            if (bAutoUP)
            {
                SetAutoGemUPState(false);
            }
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(853015));
        }
        else if (stoneLvNow >= SingleInstance<GlobalVariableDefManager>.instance.GetDataByID(1).m_gemInlayLevel)
        {
            // The checks run in order: cost, then an empty selection, then the level cap. Each
            // failure shows a message and ends auto mode if it is running.
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(70224));
            if (bAutoUP)
            {
                SetAutoGemUPState(false);
            }
        }
        else
        {
            // Every selected pile becomes one stone entry with its id, count and bind flag, and
            // all are sent in one inlay request for the current hole.
            c2gs_stone_inlay temp = new c2gs_stone_inlay();
            temp.op_type = 1;
            temp.equip_id = curEquipMent.m_Item.ID;
            temp.hole_id = CurrrentIndex;

            foreach (BottonGemsData ud in gemUPSeleteGems)
            {
                stone_inlay_datas sid = new stone_inlay_datas();
                sid.bind = ud.bind;
                sid.number = ud.number;
                sid.stone_id = ud.ItemID;
                temp.stone_data.Add(sid);
            }

            SingleInstance<MapServer>.instance.Send(temp, ProtoNetWorkMessage.GameCode.cmd_c2gs_stone_inlay);
        }
    }

    /// <summary>
    /// Auto layout: the toggle is on, the stop button shows while running and the auto button
    /// otherwise, and the manual button is hidden.
    /// </summary>
    private void AutoOrStop(bool isAuto)
    {
        gou = true;
        m_toggle.Set(true);
        bAutoUP = isAuto;
        m_autoBtn.SetActive(!isAuto);
        m_stopAutoBtn.SetActive(isAuto);
        m_upBtn.SetActive(false);
    }

    /// <summary>
    /// Switches to the layout chosen by isAuto and always leaves auto mode off. It runs when the
    /// equipment or hole changes and before an inlay.
    /// </summary>
    private void UpOrAuto(bool isAuto)
    {
        gou = isAuto;
        m_toggle.Set(isAuto);
        bAutoUP = false;
        m_autoBtn.SetActive(isAuto);
        m_stopAutoBtn.SetActive(false);
        m_upBtn.SetActive(!isAuto);
    }

    /// <summary>
    /// Flips between the manual and auto-ready layouts; a running auto mode is stopped without
    /// clearing the selection.
    /// </summary>
    public void ToggleChangeCallBack()
    {
        gou = !gou;
        m_toggle.Set(gou);
        bAutoUP = false;
        m_autoBtn.SetActive(gou);
        m_stopAutoBtn.SetActive(false);
        m_upBtn.SetActive(!gou);
    }

    #endregion

    #region 镶嵌升级辅助数据，节省性能

    /// <summary>
    /// In inlay mode, slot i refers to list[i]; RefreshGems clears it at the start of every call,
    /// so entries never carry over between holes.
    /// </summary>
    private List<Item> list = new List<Item>();                         //存放仓库中宝石(带镶嵌变宝石的)
    /// <summary>
    /// Rebuilt only in upgrade mode. SetAutoGemUPState reads ml[0], so ml must be built for the
    /// current hole before auto mode starts.
    /// </summary>
    private List<BottonGemsData> ml = new List<BottonGemsData>();       //存放宝石数据
    #endregion

}
