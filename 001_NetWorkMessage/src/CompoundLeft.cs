/*
 * Shows and runs one selected recipe. A RefCompound event from a grid cell calls CallBack, which
 * draws the target item, fills up to four material slots, works out through HowNum how many can be
 * made, and sets the count input and slider to that maximum. The plus, minus, max, slider and
 * input handlers keep the count between 0 and cur_max and call SetGold to price it and set isGold.
 * SureBtn checks materials, currency, count and bag space in that order before SendMsg sends
 * c2gs_combine. MsgCompoundCount plays an effect and shows the result, and MsgRefCompound redraws
 * the current recipe.
 */
using System.Collections.Generic;
using UnityEngine;
using SingleInstance;

public class CompoundLeft : MonoBehaviour
{
    private Item z_item;
    [SerializeField]
    private UISprite z_icon;
    [SerializeField]
    private UISprite z_que;
    [SerializeField]
    private GameObject z_lock;
    [SerializeField]
    private UILabel z_name;
    [SerializeField]
    private List<SyntheticItem> syntheticItems;
    [SerializeField]
    private UILabel gold_label;
    [SerializeField]
    private GameObject gold_lock;
    [SerializeField]
    private UISprite gold_Sprite;
    [SerializeField]
    private UILabel z_cgl;
    [SerializeField]
    private GameObject label;
    [SerializeField]
    private GameObject obj;
    [SerializeField]
    private UIInput m_input;
    [SerializeField]
    private GameObject btn_jian;
    [SerializeField]
    private GameObject btn_jia;
    [SerializeField]
    private GameObject btn_max;
    [SerializeField]
    private UISlider m_slider;
    [SerializeField]
    private UIToggle m_toggle;
    [SerializeField]
    private GameObject m_fxobj;
    /// <summary>
    /// Recipe on display. The count, slider and confirm handlers all read it, so they expect
    /// CallBack to have run first.
    /// </summary>
    ComposeDef cur_def;
    /// <summary>
    /// Largest count the held materials allow, from HowNum; 0 when any material is short.
    /// </summary>
    int cur_max;
    /// <summary>
    /// Maps material id to required count for the current recipe; rebuilt by SetMaterials.
    /// </summary>
    Dictionary<int, int> dic = new Dictionary<int, int>();
    List<Item> items = new List<Item>();
    /// <summary>
    /// Currency check from SetGold. It is 0 when the price is affordable. Otherwise it is 1 for
    /// m_coin, 2 for m_gold or 3 for m_bindgold, whichever currency's price exceeds the matching
    /// player balance.
    /// </summary>
    int isGold;
    void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent<ComposeDef>(UIEventEnum.RefCompound, CallBack);
        // A MsgRefCompound refresh redraws the same recipe, so the maximum and slot counts follow
        // changes in held amounts.
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.MsgRefCompound, ToggleCall);
        UIEventListener.Get(z_icon.gameObject).onClick = BtnCallBack;
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.MsgCompoundCount, MsgCount);
    }


    ParticleSystemBase effect;
    /// <summary>
    /// Handles MsgCompoundCount with a count from the event. It plays the effect under m_fxobj and
    /// a click sound, then shows a hint whose text gets curCount, arg1, their difference, the
    /// target item name and arg1 again.
    /// </summary>
    void MsgCount(int arg1)
    {
        effect = SingleInstance<EffectManager>.instance.Play<ParticleSystemBase>("ui_hechengtexiao", 1.2f);
        effect.transform.parent = m_fxobj.transform;
        effect.transform.localScale = Vector3.one;
        effect.transform.localPosition = Vector3.zero;
        effect.AutoRemoveActive();
        AudioPlayHelper.PlaySFX("ButtonNormal");
        Item item = new Item(cur_def.m_id);
        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.HintText, string.Format(Helpers.Language(960111), curCount, arg1, curCount - arg1, item.Name, arg1), Helpers.Language(70001), () =>
        {
            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
        });
    }
    void OnEnable()
    {
        m_toggle.value = true;
        // Hides an effect left over from a previous craft when the panel is reopened.
        if (effect != null)
        {
            effect.gameObject.SetActive(false);
        }
    }
    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<ComposeDef>(UIEventEnum.RefCompound, CallBack);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.MsgRefCompound, ToggleCall);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.MsgCompoundCount, MsgCount);
    }
    void BtnCallBack(GameObject go)
    {
        SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, z_item, false);
    }
    /// <summary>
    /// For each "id,count" material pair, divides the held amount by the required count and returns
    /// the smallest quotient. With the toggle on, the amount comes from Helpers.GetPileNumber;
    /// otherwise it is the package count with 0 as the second argument. For example, "101,2;102,3"
    /// with 7 and 10 held gives 7/2 = 3 and 10/3 = 3, so the result is 3.
    /// </summary>
    int HowNum(ComposeDef def)
    {
        maxList.Clear();
        int i = 0;
        var item = def.m_composeId.Split(';');
        if (item.Length > 0)
        {
            for (int j = 0; j < item.Length; j++)
            {
                string[] itemchild = item[j].Split(',');
                if (!m_toggle.value)
                {
                    i = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItemNum(int.Parse(itemchild[0]), 0);
                }
                else
                {
                    i = Helpers.GetPileNumber(int.Parse(itemchild[0]));
                }
                // Both operands are int, so the division truncates before the float conversion: 5
                // held for 3 needed gives 1.
                float f = i / int.Parse(itemchild[1]);
                // The first material held in less than the needed amount ends the check with 0.
                // Its id is stored in cur_cantItem, which SureBtn names in its hint.
                if (f < 1)
                {
                    cur_cantItem = int.Parse(itemchild[0]);
                    return 0;
                }
                maxList.Add(((int)Mathf.Floor(f)));
            }
            // An ascending sort puts the smallest per-material maximum first.
            maxList.Sort();
            return maxList[0];
        }
        else
        {
            Debug.LogError("材料配置出错ID:" + def.m_id);
        }
        return 0;
    }
    public void ToggleCall()
    {
        CallBack(cur_def);
    }
    /// <summary>
    /// Scratch list shared across HowNum calls and cleared at the start of each one.
    /// </summary>
    List<int> maxList = new List<int>();

    public void PlusBtn()
    {
        int count = 0;
        int.TryParse(m_input.value, out count);
        // Stops at cur_max. The slider is set to the new count as a fraction of cur_max; for
        // example, 2 of 4 gives 0.5.
        if (count >= cur_max) { return; }
        m_input.value = (count + 1).ToString();
        m_slider.value = (float)(count + 1) / cur_max;
        SetGold(cur_def);
    }
    public void SubtractBtn()
    {
        int count = 0;
        int.TryParse(m_input.value, out count);
        // Stops at 0.
        if (count <= 0) { return; }
        m_input.value = (count - 1).ToString();
        m_slider.value = (float)(count - 1) / cur_max;
        SetGold(cur_def);
    }
    public void MaxBtn()
    {
        m_input.value = cur_max.ToString();
        m_slider.value = 1;
        SetGold(cur_def);
    }
    public void SlideCall()
    {
        // With nothing makeable, the slider is pinned at 0.
        if (cur_max <= 0)
        {
            m_slider.value = 0;
            return;
        }
        // The slider position is converted back to a whole count by flooring: cur_max 7 at 0.5
        // gives 3.
        m_input.value = Mathf.FloorToInt(cur_max * m_slider.value).ToString();
        SetGold(cur_def);
    }
    public void InputCall()
    {

        int count = 0;
        // Unparsable text parses as 0. The text is then forced into the range 0..cur_max; for
        // example, 12 with cur_max 5 becomes "5". The slider moves only for counts in that range.
        int.TryParse(m_input.value, out count);
        m_input.value = count > 0 ? m_input.value.ToString() : "0";
        m_input.value = count < cur_max ? m_input.value.ToString() : cur_max.ToString();
        count = count <= cur_max ? count : cur_max;
        if (count >= 0 && count <= cur_max)
        {
            m_slider.value = (float)count / cur_max;
        }

        SetGold(cur_def);
        // curCount is set only here; MsgCount reads it for its result hint.
        curCount = count;
    }
    int cur_cantItem;
    int curCount;
    /// <summary>
    /// Confirm handler. The checks run in order, and each failing one ends with a hint: no makeable
    /// count, unaffordable price, count of 0, full bag. Only when all pass is the craft sent.
    /// </summary>
    public void SureBtn()
    {
        // cur_max is 0 when a material is short, so the hint names cur_cantItem and its second
        // button opens UIGetPath for that item.
        if (cur_max <= 0)
        {
            Item cantItem = new Item(cur_cantItem);
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.Cancel, string.Format(Helpers.Language(960051), cantItem.Name), SingleInstance<Helpers>.instance.GetLanguageString(70002), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            }, Helpers.Language(70001), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                UIGetPath.m_itemId = cantItem.ItemID;
                SingleInstance<UIManager>.instance.OpenUI<UIGetPath>(PanelShowStyle.Nomal);
            });
            return;
        }
        // Each shortfall code from SetGold picks the language id for the currency name and the
        // item id passed to UIGetPath.
        if (isGold == 1 || isGold == 2 || isGold == 3)
        {
            int m_coinOrGold = 0;
            int itemID = 0;
            switch (isGold)
            {
                case 1:
                    m_coinOrGold = 40007;
                    itemID = 80000004;
                    break;
                case 2:
                    m_coinOrGold = 80000010;
                    itemID = 80000010;
                    break;
                case 3:
                    m_coinOrGold = 80000011;
                    itemID = 80000011;
                    break;
            }
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.Cancel, string.Format(Helpers.Language(960051), Helpers.Language(m_coinOrGold)), SingleInstance<Helpers>.instance.GetLanguageString(70002), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            }, SingleInstance<LanguageManager>.instance.GetValueById(901091), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                UIGetPath.m_itemId = itemID;
                SingleInstance<UIManager>.instance.OpenUI<UIGetPath>(PanelShowStyle.Nomal);
            });
            return;
        }

        int count = 0;
        // The count is read from the input text at confirm time and captured by the dialog
        // callback below.
        int.TryParse(m_input.value, out count);
        if (count == 0)
        {
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.HintText, Helpers.Language(960054), Helpers.Language(70001), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            });
            return;
        }
        if (Helpers.BagIsFull(1, false))
        {
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.HintText, Helpers.Language(960055), Helpers.Language(70001), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            });
            return;
        }
        // With the toggle on, the craft waits for a confirmation dialog and is sent with bind type
        // 1. With the toggle off, it is sent at once with bind type 0.
        if (m_toggle.value)
        {
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.Cancel, Helpers.Language(960056), SingleInstance<Helpers>.instance.GetLanguageString(70002), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            }, SingleInstance<Helpers>.instance.GetLanguageString(70001), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                SendMsg(cur_def.m_id, count, 1);
            });
        }
        else
        {
            SendMsg(cur_def.m_id, count, 0);
        }
    }

    /// <summary>
    /// Builds the c2gs_combine request from recipe id, count and bind type and sends it through
    /// MapServer.
    /// </summary>
    void SendMsg(int id, int count, int isbind)
    {
        ProtoNetWorkMessage.c2gs_combine t_value = new ProtoNetWorkMessage.c2gs_combine();
        t_value.object_item_data_id = id;
        t_value.count = count;
        t_value.bind_type = isbind;
        SingleInstance<MapServer>.instance.Send(t_value, ProtoNetWorkMessage.GameCode.cmd_c2gs_combine);
        Debug.LogError("发送合成消息到服务器:id" + id + ",数量：" + count + ",是否绑定：" + isbind);
    }
    /// <summary>
    /// Stores the recipe and draws the target and materials. It then defaults the count to the full
    /// maximum, with the slider at 1, or at 0 when nothing can be made.
    /// </summary>
    void CallBack(ComposeDef def)
    {
        cur_def = def;
        obj.SetActive(true);
        label.SetActive(false);
        z_item = new Item(def.m_id);
        SetUltimately(z_item);
        SetMaterials(def);
        cur_max = HowNum(def);
        m_input.value = cur_max.ToString();
        m_slider.value = cur_max > 0 ? 1 : 0;
    }
    void SetUltimately(Item item)
    {
        z_icon.spriteName = item.Icon;
        z_que.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(item.Quality);
        z_name.text = item.Name;
        // The lock icon shows only for a Bind value of 1.
        if (item.Bind == 1)
        {
            z_lock.SetActive(true);
        }
        else
        {
            z_lock.SetActive(false);
        }
    }
    void SetMaterials(ComposeDef def)
    {
        dic.Clear();
        items.Clear();
        var item = def.m_composeId.Split(';');
        foreach (var i1 in item)
        {
            var i2 = i1.Split(',');
            // Dictionary.Add throws on a repeated key, so a recipe must list each material id only
            // once.
            dic.Add(int.Parse(i2[0]), int.Parse(i2[1]));
        }
        foreach (var i1 in dic)
        {
            Item i = new Item(i1.Key);
            items.Add(i);
        }
        // There are four material slots. Slots past the material count are closed, and materials
        // past the fourth are not shown.
        for (int i = 0; i < 4; i++)
        {
            if (i < items.Count)
            {
                // Each slot gets its required count, looked up by item id, along with the toggle
                // state.
                syntheticItems[i].Set(items[i], dic[items[i].ItemID], m_toggle.value);
            }
            else
            {
                syntheticItems[i].setClose();
            }
        }
        SetGold(def);
    }

    /// <summary>
    /// Prices the current input count with the first nonzero currency in the order m_gold, m_coin,
    /// m_bindgold. The total is compared with the matching player balance to colour the label green
    /// or red. For example, m_coin 500 with count 3 costs 1500; a bind coin balance of 1000 shows
    /// red and sets isGold to 1.
    /// </summary>
    void SetGold(ComposeDef def)
    {
        int count = 0;
        int.TryParse(m_input.value, out count);
        if (def.m_gold != 0)
        {
            gold_label.text = (def.m_gold * count).ToString();
            gold_label.color = def.m_gold * count <= Helpers.playerData.m_gold ? Color.green : Color.red;
            isGold = def.m_gold * count <= Helpers.playerData.m_gold ? 0 : 2;
            gold_lock.SetActive(false);
            gold_Sprite.spriteName = "1icon_yuanbao";
        }
        else if (def.m_coin != 0)
        {
            gold_label.text = (def.m_coin * count).ToString();
            gold_label.color = def.m_coin * count <= Helpers.playerData.m_bindCoin ? Color.green : Color.red;
            isGold = def.m_coin * count <= Helpers.playerData.m_bindCoin ? 0 : 1;
            gold_lock.SetActive(false);
            gold_Sprite.spriteName = "1icon_jingbi";
        }
        else if (def.m_bindgold != 0)
        {
            gold_label.text = (def.m_bindgold * count).ToString();
            gold_label.color = def.m_bindgold * count <= Helpers.playerData.m_bindGold ? Color.green : Color.red;
            isGold = def.m_bindgold * count <= Helpers.playerData.m_bindGold ? 0 : 3;
            // Only this currency shows the lock icon beside the price.
            gold_lock.SetActive(true);
            gold_Sprite.spriteName = "1icon_yuanbao";
        }
        else
        {
            Debug.LogError("配置毛病~~~一种金币都没配Def_ID:" + def.m_id);
            z_cgl.text = "配置毛病~~~一种金币都没配Def_ID:" + def.m_id;
            // When the recipe sets no currency, the message replaces the rate text and isGold
            // keeps its previous value.
            return;
        }
        // m_rate is divided by 100 for display, so 8500 shows "85%".
        z_cgl.text = (def.m_rate / 100).ToString() + "%";
        gold_Sprite.MakePixelPerfect();
    }
}
