/*
 * Runs the guild-creation panel. Awake reads m_guildItem from global variable row 1 into needItem:
 * material item id, material count and gold cost. Init runs on enable and on the
 * Guild_CreateItem_Ref event; it shows the material name and required count, and disables the
 * create button when the player holds none. Create checks material count, then gold, then blocked
 * keywords, then a non-empty name, and only then sends c2gs_create_league.
 */
using System;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityCommon.SingleInstance;
using UnityEngine;

public class CreateInterFace : MonoBehaviour
{
    [SerializeField]
    UILabel m_itemName;     // 材料名称及数量
    [SerializeField]
    UILabel m_name;         // 公会名字
    [SerializeField]
    UIButton m_createButton;// 进行创建的按钮
	[SerializeField]
	GameObject m_buy;	//购买按钮

    string[] needItem;      // 金币和造家公会材料
    int m_needGoldNumber;   // 创建公会需要的金币

    public void Awake()
    {
        var def = SingleInstance<GlobalVariableDefManager>.instance.GetDataByID(1);
        string str = def.m_guildItem;

        // Splitting on both ',' and ';' means a value such as 100,2;5000 yields needItem {100, 2,
        // 5000}: item id, item count, gold.
        needItem = str.Split(',', ';');

        // Any shape other than exactly three parts makes the gold cost 0 instead of reading
        // needItem[2].
        m_needGoldNumber = int.Parse(needItem.Length != 3 ? "0" : needItem[2]);

        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Guild_CreateItem_Ref, Init);
            
    }
        void OnDestroy()
        {
            SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Guild_CreateItem_Ref, Init);
        }

    /// <summary>
    /// Unity calls Awake before the first OnEnable, so needItem is already filled when Init runs
    /// here.
    /// </summary>
    public void OnEnable()
    {
        Init();
    }

    /// <summary>
    /// 初始化界面数据
    /// </summary>
    public void Init()
    {
        if (needItem.Length != 3)
        {
            DebugHelper.LogError(UnityCommon.DebugTools.DebugTypeEnum.UI, "error , GlobalVariableDef guildItem error", true);
        }

        // The refresh event can fire while the panel is hidden; Init then stops after the length
        // check and leaves the labels unchanged.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        // The button is reset to Normal first, so a Disabled state from an earlier call does not
        // stay once the player has the material.
        m_createButton.SetState(UIButtonColor.State.Normal, true);

        // 设置创建公会材料的物品信息及数量
        int defKeyID = 0;
        if (int.TryParse(needItem[0], out defKeyID))
        {
            var itemdef = SingleInstance<ItemDefManager>.instance.GetDataByID(defKeyID);

            var PackageItem = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItem(defKeyID);
            // This only tests that Count is above zero, while Create compares Count with
            // needItem[1].
            if (PackageItem.Count > 0)
            {
                m_itemName.text = string.Format("{0} * {1}", Helpers.Language(itemdef.m_item_name), needItem.Length <= 1 ? "0" : needItem[1]);
            }
            else
            {
                // The [ff0000] prefix is an NGUI colour tag that shows the item name in red.
                m_itemName.text = string.Format("{0} * {1}", "[ff0000]" + Helpers.Language(itemdef.m_item_name), needItem.Length <= 1 ? "0" : needItem[1]);
                m_createButton.SetState(UIButtonColor.State.Disabled, false);
            }
        }
    }

    /// <summary>
    /// 购买创建公会材料
    /// </summary>
    public void BuyBtnCallBack()
    {
        SingleInstance<GetPathManger>.instance.GoToMall(int.Parse(needItem[0]));
    }

	//玩家创建公会,向服务器验证，可用后改变当前公会
    public void Create()
    {
        int defKeyID = 0;
        if (int.TryParse(needItem[0], out defKeyID))
        {
            var itemdef = SingleInstance<ItemDefManager>.instance.GetDataByID(defKeyID);
            var PackageItem = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItem(defKeyID);
            // When the material is short, the player is sent to the mall for item needItem[0] and
            // no request is sent. If needItem[0] does not parse, this check is skipped.
            if (PackageItem.Count < int.Parse(needItem[1]))
            {
                //如果公会材料不足 ,跳转购买
                SingleInstance<GetPathManger>.instance.GoToMall(int.Parse(needItem[0]));
                return ;
            }
            
        }
        if (SingleInstance<GameGlobalData>.instance.playerData.m_gold < m_needGoldNumber)
        {
            string hint = Helpers.Language(100016);
			// Any m_jumpUI other than 1 shows UIHelper's no-gold notice. A value of 1 offers a
			// button that closes the hint and UIGuild, then opens recharge with UIGuild's type
			// name.
			if (Helpers.globalVariable.m_jumpUI != 1) {
				UIHelper.ShowNoGoldNotJump (false, hint);
			} else {
				
				SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.Btn_65310, hint, Helpers.Language(70339), delegate
					{
						
						SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
						SingleInstance<UIManager>.instance.CloseUI<UIGuild>(PanelShowStyle.CenterScaleBigNomal);
						SingleInstance<Helpers>.instance.OpenRecharge(typeof(UIGuild).ToString());
					});
			}
            return;
        }

		//跳进公会前 检测公会名字是否有敏字符
		foreach (var v in KeywordDefManager.instance.data.Values) 
		{
			// Any keyword appearing anywhere inside the name blocks creation with a hint, before
			// the empty-name check below.
			if(m_name.text.Contains(v.m_key))
			{
				SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.Hint_27802, Helpers.Language(10166),Helpers.Language(70001) ,delegate
					{
						SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);

					});
				return ;
			}
		}
        if (m_name.text != string.Empty)
        {
            c2gs_create_league cl = new c2gs_create_league();
            cl.name = m_name.text;
            SingleInstance<MapServer>.instance.Send<c2gs_create_league>(cl, GameCode.cmd_c2gs_create_league);
        }
        else
        {
            string lab = SingleInstance<LanguageManager>.instance.GetValueById(70138);
            string butt = SingleInstance<LanguageManager>.instance.GetValueById(70001);
			SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.Hint_27802, lab
				, butt , delegate 
				{
					SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);

				});
        }
        
       
    }

	//取消创建公会 跳转页面公会主页
    public void Cancal()
    {
        gameObject.SetActive(false);
    }
}
