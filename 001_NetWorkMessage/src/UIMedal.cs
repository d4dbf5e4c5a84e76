/*
 * Shows the medal upgrade panel and sends the upgrade request. ShowMedalPanel picks the medal to
 * work on, preferring the equipped medal (pos 2) over the first honor item in the package (pos 1).
 * It then either fills the panel through SetData or clears it through Recaver. SureCallBack checks
 * the MedalDef costs in a fixed order (extra item, main material, honor, bound coin) and opens a
 * hint on the first shortfall; only when all pass does it send c2gs_medal_level_up. The
 * MedalReader event calls Ref, which plays an effect and rebuilds the panel from fresh data.
 */
using System.Collections.Generic;

using SingleInstance;
using UnityCommon.DebugTools;
using UnityEngine;

using CommonEnum;
using ProtoNetWorkMessage;
/// <summary>
/// 勋章升级
/// </summary>
public class UIMedal : MonoBehaviour
{
    [SerializeField]
    protected UISprite MainMedal;//勋章
    [SerializeField]
    protected UILabel MainMedalLevel;//勋章等级
    [SerializeField]
    protected UILabel NeedLevel;//需要等级
    [SerializeField]
    protected UILabel[] NeedMaterialNum;//需求材料
    [SerializeField]
    protected UISprite coinSprite;
    [SerializeField]
    protected UILabel Fighting;//战力
    [SerializeField]
    protected UILabel[] Attributes;//属性组
    [SerializeField]
    protected UILabel NowCoin;//当前金币
    [SerializeField]
    protected UILabel NowHonor;//当前荣誉
    [SerializeField]
    protected UILabel NowBlood;//当前宠物精魄
    [SerializeField]
    protected UILabel order;//排序值增加

    [SerializeField]
    protected UILabel Name;//名称

    [SerializeField]
    private GameObject Qua;
    [SerializeField]
    private Prop[] mProp;

    [SerializeField]
    private Prop mEquipProp;

    /// <summary>
    /// Slot sent with the upgrade request: 2 when the medal comes from the equipment, 1 when it
    /// comes from the package; set by ShowMedalPanel and read by SureCallBack.
    /// </summary>
    private int pos;

    /// <summary>
    /// Item ID whose package count NowBlood shows; SetData uses the same value for the third cost
    /// prop.
    /// </summary>
    private int bloodID = 47000000;

    /// <summary>
    /// The medal being upgraded; null when neither an equipped medal nor an honor item exists,
    /// which makes SureCallBack play a sound and do nothing.
    /// </summary>
    private Item currentItem;

    private  ParticleSystemBase doudou;

    private  ParticleRenderQueue queue;

    void Start()
    {
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.MedalReader, Ref);
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.MedalReader, Ref);
    }

    public void ShowMedalPanel()
    {
        PlayerData mineData = SingleInstance<GameGlobalData>.instance.playerData;
        currentItem = mineData.m_equips.GetEquipMentItem(EquipPart.Medal);
        pos = 2;
        // The package lookup runs only when no medal is equipped, so an equipped medal always wins
        // over one in the package.
        if (currentItem == null && mineData.m_items.GetPackageTypeItem(ITEM_TYPE.HONOR_ITEM).Count > 0)
        {
            currentItem = mineData.m_items.GetPackageTypeItem(ITEM_TYPE.HONOR_ITEM)[0];
            pos = 1;
        }
        if (currentItem == null)
        {
            Recaver();
            return;
        }
        SetData();
    }

    public void SureCallBack()
    {
        if (currentItem == null)
        {
            AudioPlayHelper.PlaySFX(4012);
            return;
        }
        MedalDef currentItemMedal = SingleInstance<MedalDefManager>.instance.GetDataByID(currentItem.ItemID);
        if (currentItemMedal == null)
        {
            return;
        }
        // m_cost_item holds two cost entries separated by ';', each written as itemId,count, so
        // "100,5;200,1" means 5 of item 100 as main material and 1 of item 200 as extra cost. The
        // second entry may be empty, but strs[1] is read directly, so the ';' must be present.
        string[] strs = currentItemMedal.m_cost_item.Split(';');
        string[] str = strs[0].Split(',');
        string[] strbool;
        // The extra item is checked before the main material, so when both are short only the
        // extra item's hint appears.
        if (!string.IsNullOrEmpty(strs[1]))
        {
            strbool = strs[1].Split(',');
            if (SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItemNum(int.Parse(strbool[0])) < int.Parse(strbool[1]))
            {
                ItemDef item = SingleInstance<ItemDefManager>.instance.GetDataByID(int.Parse(strbool[0]));
                // The hint has two buttons: the first only closes it, the second closes it and
                // opens UIGetPath after setting the static m_itemId to the missing item.
                SingleInstance<UIManager>.instance.OpenUI<UICommonHint>().SetHint(HintType.BuyItemGoGetItem, string.Format(SingleInstance<LanguageManager>.instance.GetValueById(90045),Helpers.Language(item.m_item_name)),
                    SingleInstance<LanguageManager>.instance.GetValueById(70002), () =>
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
                    }, SingleInstance<LanguageManager>.instance.GetValueById(901091), () =>
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
                        UIGetPath.m_itemId = item.m_id;
                        SingleInstance<UIManager>.instance.OpenUI<UIGetPath>();
                    });
                AudioPlayHelper.PlaySFX("audio_45");
                return;
            }
        }
        // Main material check; str[0] is the item ID and str[1] the required count, both parsed
        // from text on every call.
        if (SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItemNum(int.Parse(str[0])) < int.Parse(str[1]))
        {
            ItemDef item = SingleInstance<ItemDefManager>.instance.GetDataByID(int.Parse(str[0]));
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>().SetHint(HintType.BuyItemGoGetItem, string.Format(SingleInstance<LanguageManager>.instance.GetValueById(90045),Helpers.Language(item.m_item_name)),
                SingleInstance<LanguageManager>.instance.GetValueById(70002), () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
                }, SingleInstance<LanguageManager>.instance.GetValueById(901091), () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
                    UIGetPath.m_itemId = item.m_id;
                    SingleInstance<UIManager>.instance.OpenUI<UIGetPath>();
                });
            AudioPlayHelper.PlaySFX("audio_45");
            return;
        }
        // Honor is read from the main character's control info rather than from playerData; the
        // get-path button here passes 1 as the item ID.
        if (MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.Info.m_honor < currentItemMedal.m_cost_honor)
        {
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>().SetHint(HintType.BuyItemGoGetItem, string.Format(SingleInstance<LanguageManager>.instance.GetValueById(90045), SingleInstance<LanguageManager>.instance.GetValueById(80000012)),
                SingleInstance<LanguageManager>.instance.GetValueById(70002), () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
                }, SingleInstance<LanguageManager>.instance.GetValueById(901091), () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
                    UIGetPath.m_itemId = 1;
                    SingleInstance<UIManager>.instance.OpenUI<UIGetPath>();
                });
            AudioPlayHelper.PlaySFX("audio_45");
            return;
        }
        // Bound coin is the only currency compared with m_cost_coin here.
        if (SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin < currentItemMedal.m_cost_coin && SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin < currentItemMedal.m_cost_coin)
        {
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>().SetHint(HintType.BuyItemGoGetItem, string.Format(SingleInstance<LanguageManager>.instance.GetValueById(90045), SingleInstance<LanguageManager>.instance.GetValueById(80000001)),
                SingleInstance<LanguageManager>.instance.GetValueById(70002), () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
                }, SingleInstance<LanguageManager>.instance.GetValueById(901091), () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
                    UIGetPath.m_itemId =80000004;
                    SingleInstance<UIManager>.instance.OpenUI<UIGetPath>();
                });
            AudioPlayHelper.PlaySFX("audio_45");
            return;
        }
        // Reached only when every check passes; the request carries currentItem.ID rather than the
        // ItemID used for the MedalDef lookup, together with pos.
        c2gs_medal_level_up data = new c2gs_medal_level_up();
        data.item_id = currentItem.ID;
        data.pos = pos;
        SingleInstance<MapServer>.instance.Send(data, GameCode.cmd_c2gs_medal_level_up);
        AudioPlayHelper.PlaySFX("audio_44");
    }

    private void SetData()
    {
        Qua.SetActive(true);
        // Every attribute row is hidden and reset to green first, so rows left from a medal with
        // more attributes do not stay visible.
        for (int i = 0; i < Attributes.Length; i++)
        {
            Attributes[i].gameObject.SetActive(false);
            Attributes[i].color = Color.green;
        }
        SingleInstance<Helpers>.instance.GetStringByQuality(currentItem.Name, currentItem.Quality, Name);
        PropData property = new PropData(currentItem.ItemID, currentItem.number, false);
        mEquipProp.Set(property);
        Fighting.text = currentItem.Fighting.ToString();
        List<string> tem = new List<string>();
        List<string> rand = new List<string>();
        List<string> strong = new List<string>();
        currentItem.GetBaseAttribute(ref tem);
        currentItem.GetRandAttribute(ref rand);
        currentItem.GetBaseStrongAttribute(ref strong);
        // Base attributes fill rows from 0. Each entry is "name:value", and a strengthening entry
        // at the same index appends its value, so "Atk:100" with "Atk:20" shows Atk: and 100
        // +(20).
        for (int i = 0; i < tem.Count; i++)
        {
            UILabel obj = Attributes[i];
            string[] split = tem[i].Split(':');
            obj.text = split[0] + ":";
            if(strong.Count>i)
            {
                split[1] += string.Format(" +({0})", strong[i].Split(':')[1]);     
            }
            obj.transform.FindChild("value").GetComponent<UILabel>().text = split[1];
            obj.transform.FindChild("value").GetComponent<UILabel>().color = Color.green;
            obj.gameObject.SetActive(true);
        }
        for (int i = 0; i < rand.Count; i++)
        {
            // Random attributes start at row 2, after the base rows, so a third base attribute
            // would share row 2 with the first random one.
            UILabel obj = Attributes[i + 2];
            string[] split = rand[i].Split(':');
            obj.text = SingleInstance<Helpers>.instance.GetStringByQuality(split[0] + ":"); ;
            obj.transform.FindChild("value").GetComponent<UILabel>().text = SingleInstance<Helpers>.instance.GetStringByQuality(split[1]);
            obj.gameObject.SetActive(true);
        }
        NowCoin.text =SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin.ToString();
        NowHonor.text = "[fff9db]" + MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.Info.m_honor.ToString() + "[-]";
        NowBlood.text = "[fff9db]" + SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItemNum(bloodID).ToString() + "[-]";
        MedalDef currentItemMedal = SingleInstance<MedalDefManager>.instance.GetDataByID(currentItem.ItemID);
        // Without a MedalDef, the attribute rows are still filled, but the cost labels, needed
        // level and order keep their previous text.
        if (currentItemMedal != null)
        {
            // Any parse or index error in the cost data is logged by the catch below, leaving the
            // cost labels filled only up to the failing step.
            try
            {
                // The three cost labels are coin, honor and material in that order, matching
                // mProp[0] to mProp[2].
                UILabel coinlabel = NeedMaterialNum[0];
                UILabel honorlabel = NeedMaterialNum[1];
                UILabel materiallabel = NeedMaterialNum[2];
                string[] strs = currentItemMedal.m_cost_item.Split(';');
                PropData data = new PropData(80000004,currentItemMedal.m_cost_coin,false);
                mProp[0].Set(data);
                coinSprite.spriteName = "1icon_jingbi";
                if (SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin < currentItemMedal.m_cost_coin && SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin < currentItemMedal.m_cost_coin)
                {
                    // Red ([ff2a00]) marks a cost the player cannot pay and the light colour
                    // ([fff9db]) one that is covered; every cost label uses this scheme.
                    coinlabel.text = "[ff2a00]" + currentItemMedal.m_cost_coin.ToString() + "[-]";
                }
                else
                {
                    coinlabel.text = "[fff9db]" + currentItemMedal.m_cost_coin.ToString() + "[-]";
                }
                string[] str = strs[0].Split(',');
                // When an extra cost item exists, the coin slot switches to another sprite and its
                // label shows the extra item's count and colour instead of the coin cost, while
                // mProp[0] still shows the coin prop.
                if (!string.IsNullOrEmpty(strs[1]))
                {
                    coinSprite.spriteName = "Goods_jintiao001";
                    string[] strbool = strs[1].Split(',');
                    if (SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItemNum(int.Parse(strbool[0])) < int.Parse(strbool[1]))
                    {
                        coinlabel.text = "[ff2a00]" + strbool[1].ToString() + "[-]";
                    }
                    else
                    {
                        coinlabel.text = "[fff9db]" + strbool[1].ToString() + "[-]";
                    }
                }

                PropData data1 = new PropData(80000012, currentItemMedal.m_cost_honor, false);
                mProp[1].Set(data1);
                PropData data2 = new PropData(47000000, int.Parse(str[1]), false);
                mProp[2].Set(data2);
                if (MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.Info.m_honor < currentItemMedal.m_cost_honor)
                {
                    honorlabel.text = "[ff2a00]" + currentItemMedal.m_cost_honor.ToString() + "[-]";
                }
                else
                {
                    honorlabel.text = "[fff9db]" + currentItemMedal.m_cost_honor.ToString() + "[-]";
                }

                if (SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItemNum(int.Parse(str[0])) < int.Parse(str[1]))
                {
                    materiallabel.text = "[ff2a00]" + str[1].ToString() + "[-]";
                }
                else
                {
                    materiallabel.text = "[fff9db]" + str[1].ToString() + "[-]";
                }
                // The needed-level text formats the language entry with m_level plus 1, so a level
                // 3 medal shows 4.
                string str1 = string.Format(SingleInstance<Helpers>.instance.GetLanguageString(800000), currentItemMedal.m_level + 1);
                NeedLevel.text = str1;
                order.text = "+" + currentItemMedal.m_order.ToString();
            }
            catch (System.Exception e)
            {
                DebugHelper.LogError(DebugTypeEnum.CommonError, e.ToString());
            }
            
        }
        
        

    }
    /// <summary>
    /// 数据回收
    /// </summary>
    private void Recaver()
    {
        // Clears the medal display but still refreshes the coin, honor and item counts, so the
        // player's resources stay visible when there is no medal.
        MainMedal.spriteName = string.Empty;
        Fighting.text = string.Empty;
        Name.text = string.Empty;
        Qua.SetActive(false);
        for (int i = 0; i < Attributes.Length; i++)
        {
            Attributes[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < NeedMaterialNum.Length; i++)
        {
            NeedMaterialNum[i].text = string.Empty;
        }
        NeedLevel.text = string.Empty;
        NowCoin.text = SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin.ToString();
        NowHonor.text = "[fff9db]"+MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.Info.m_honor.ToString()+ "[-]";
        NowBlood.text = "[fff9db]" + SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItemNum(bloodID).ToString() + "[-]";
        order.text = string.Empty;
    }

    //升级过效果
    private void Ref()
    {
        // The effect is parented to this panel and given a ParticleRenderQueue if it lacks one
        // before AutoRemoveActive is called; ShowMedalPanel then reloads the medal from current
        // player data.
        doudou = SingleInstance<EffectManager>.instance.Play<ParticleSystemBase>("ui_jinjiechenggong", 1);
        doudou.transform.parent = this.transform;
        queue = doudou.gameObject.GetComponent<ParticleRenderQueue>();
        if (queue == null)
        {
            queue = doudou.gameObject.AddComponent<ParticleRenderQueue>();
        }
        doudou.AutoRemoveActive();
        ShowMedalPanel();
    }
}
