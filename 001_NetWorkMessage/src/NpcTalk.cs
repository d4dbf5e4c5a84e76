/*
 * Shows an NPC dialogue panel whenever a Npc_Click game event arrives. It fills the title and talk
 * text, clones the current NPC's mesh into the UI, and turns the NPC's encoded service list into
 * clickable underlined labels. A label click goes through ServicesCallBack, which opens a shop, a
 * forge tab (gated by level), copy, ranking or auction UI, or the transfer sub-panel. Transfer
 * buttons send a c2gs_pre_transport_by_npc request, after a VIP/gold confirmation when needed.
 * m_CurrentFunc, stored on each click, is what the later service and transfer callbacks read, and
 * the label pool in m_cloneLis is reused across clicks.
 */
using UnityEngine;
using System.Collections.Generic;
using SingleInstance;
using GameSpace;

public class NpcTalk : MonoBehaviour
{
    private const int SPCACE_X = 419;
    /// <summary>
    /// Vertical step, in m_topLeft local units, between stacked service labels.
    /// </summary>
    private const int SPACE_Y = 82;
    [SerializeField]
    private UILabel m_title;
    [SerializeField]
    private UILabel m_talk;
    [SerializeField]
    private GameObject m_normalBtn;
    [SerializeField]
    private GameObject m_newBtn;

    [SerializeField]
    private Transform m_topLeft;
    [SerializeField]
    private Transform m_topRight;
    [SerializeField]
    private Transform m_bottomLeft;
    [SerializeField]
    private Transform m_bottomRight;
    [SerializeField]
    private Transform m_center;

    [SerializeField]
    private GameObject m_Transfer;

    [SerializeField]
    private GameObject[] m_TransferTable;
    
    /// <summary>
    /// NpcDef from the latest click; shop, transfer and transport-request code read it later, so it
    /// must be set before any service runs.
    /// </summary>
    private NpcDef m_CurrentFunc;

    /// <summary>
    /// Maps a service type byte to a language string id; replaced on every click by
    /// DecodeToNpcServices.
    /// </summary>
    private Dictionary<byte, int> func;
    /// <summary>
    /// Pool of service labels; this class only adds to it, and labels beyond the current service
    /// count are hidden rather than removed.
    /// </summary>
    private List<UILabel> m_cloneLis;

    /// <summary>
    /// Mesh clone currently shown; destroyed before the next clone is made.
    /// </summary>
    private GameObject model;

    #region MonoBehaviour
    void Awake()
    {
        func = new Dictionary<byte, int>();
        m_cloneLis = new List<UILabel>();
        // Subscribing in Awake lets this panel receive the Npc_Click events that UINpcTalk raises
        // once its resources load.
        SingleInstance<GameEventManager>.instance.AddEvent<NpcDef>(GameEventEnum.Npc_Click, OnNpcClickCallBack);
    }

    void Start()
    {
        // A click anywhere on the panel's own object closes it.
        UIEventListener.Get(this.gameObject).onClick += CloseBtnCallBack;
    }

    void OnDestroy()
    {
        SingleInstance<GameEventManager>.instance.RemoveEvent<NpcDef>(GameEventEnum.Npc_Click, OnNpcClickCallBack);
        m_cloneLis.ForEach(x =>
        {
            UIEventListener.Get(x.gameObject).onClick -= ServicesCallBack;
            DestroyImmediate(x);
        });
        UIEventListener.Get(this.gameObject).onClick -= CloseBtnCallBack;
    }

    void Update()
    {
    }
    #endregion

    #region UI回调
    public void CloseBtnCallBack(GameObject sender)
    {
        CloseTransfreCallBack();
        SingleInstance<UIManager>.instance.CloseUI<UINpcTalk>(PanelShowStyle.Nomal);
        // After closing, if the task manager holds any task, the AcceptTask guide is triggered
        // with the first task's id.
        if (SingleInstance<TaskManager>.instance.getList.Count > 0)
        {
            UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.TriggerGuide(GuideTriggerType.AcceptTask, SingleInstance<TaskManager>.instance.getList[0].taskId);
        }
    }
    
    public void CloseTransfreCallBack()
    {
        m_Transfer.SetActive(false);
    }

    public void TransfreCallBack(GameObject sender)
    {
        // Button names hold target NPC ids (set in the Npc_Transfer case); TryParse writes
        // straight into the shared Helpers.NpcMapID. A non-numeric name sends nothing, but the
        // panel still closes below.
        if (int.TryParse(sender.name, out SingleInstance<Helpers>.instance.NpcMapID))
        {
            NpcDef secNpcDef = SingleInstance<NpcDefManager>.instance.GetDataByID(SingleInstance<Helpers>.instance.NpcMapID);
           
            DreamlandDef secTransDef = SingleInstance<DreamlandDefManager>.instance.GetDataByID(secNpcDef.m_map);
            // A VIP requirement above the player's level needs confirmation, e.g. m_vip 3 with
            // VipLevel 1 shows the hint, while VipLevel 3 sends at once; the hint text is
            // formatted with gold cost, map name and "VIP"+level.
            if (secTransDef != null && secTransDef.m_vip > SingleInstance<GameGlobalData>.instance.playerData.VipLevel)
            {
                UICommonHint hint = SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
                string content = SingleInstance<Helpers>.instance.GetLanguageString(901053);
                hint.SetHint(HintType.TwoButton, string.Format(content, secTransDef.m_gold, secTransDef.m_name, "VIP" + secTransDef.m_vip), SingleInstance<Helpers>.instance.GetLanguageString(70002), () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                }, SingleInstance<Helpers>.instance.GetLanguageString(70001),
                () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    // The confirm path runs after this panel has already closed, so m_CurrentFunc
                    // and NpcMapID are read at the time of confirmation.
                    if (SingleInstance<GameGlobalData>.instance.playerData.m_gold < secTransDef.m_gold)
                    {
                        UIHelper.ShowNoGold();
                    }
                    else
                    {
                        // The request carries the clicked NPC's definition id, the live NPC
                        // instance id and the target NPC's definition id.
                        ProtoNetWorkMessage.c2gs_pre_transport_by_npc protoclass = new ProtoNetWorkMessage.c2gs_pre_transport_by_npc();
                        protoclass.npc_data_id = m_CurrentFunc.m_id;
                        protoclass.npc_id = SingleInstance<NpcManager>.instance.CurrentNpc.m_info.m_ID;
                        protoclass.to_npc_data_id = SingleInstance<Helpers>.instance.NpcMapID;
                        SingleInstance<MapServer>.instance.Send(protoclass, ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_transport_by_npc);
                    }
                });
            }
            else
            {
                ProtoNetWorkMessage.c2gs_pre_transport_by_npc protoclass = new ProtoNetWorkMessage.c2gs_pre_transport_by_npc();
                protoclass.npc_data_id = m_CurrentFunc.m_id;
                protoclass.npc_id = SingleInstance<NpcManager>.instance.CurrentNpc.m_info.m_ID;
                protoclass.to_npc_data_id = SingleInstance<Helpers>.instance.NpcMapID;
                SingleInstance<MapServer>.instance.Send(protoclass, ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_transport_by_npc);
                
            }
        }
        // Runs on every path, including when the hint is shown, so the talk panel closes before
        // the player answers.
        CloseTransfreCallBack();
        CloseBtnCallBack(sender);
    }

    void ServicesCallBack(GameObject sender)
    {
        // Label names are enum member names written by SetFunction; Enum.Parse throws if a name is
        // not a member.
        NpcServices_Type serviceID = (NpcServices_Type)System.Enum.Parse(typeof(NpcServices_Type), sender.name);
        //当不是选择传送的时候关闭.
        if (!serviceID.Equals(NpcServices_Type.Npc_Transfer))
            CloseBtnCallBack(sender);
        switch (serviceID)
        {
            //武器、装备、药材商店、图纸商店
            case NpcServices_Type.Npc_Accessories:
            // FunctionAtShop fills the static shop data before UIShop opens, and the service type
            // tells which shop kind was chosen.
            case NpcServices_Type.Npc_Weapon:
            case NpcServices_Type.Npc_Equip:
            case NpcServices_Type.Npc_Drug:
            case NpcServices_Type.Npc_Book:
                FunctionAtShop(m_CurrentFunc);
                UIShopData.m_NpcServericeType = serviceID;
                SingleInstance<UIManager>.instance.OpenUI<UIShop>(PanelShowStyle.Nomal);
                break;
            //进行强化
            case NpcServices_Type.Npc_Intensify:
                // Forge services are level-gated (intensify 10, baptize 15, inlay and compound
                // 20); below the gate only a message is posted, otherwise BottomBtns is raised
                // with a callback that opens UIForge on tab 1 to 4.
                if (Helpers.level < 10)
                {
                    SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<LanguageManager>.instance.GetValueById(70198));
                }
                else
                {
                    SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, () =>
                    {
                        SingleInstance<UIManager>.instance.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal).ShowThisPanel(1);
                    });
                }
                break;
            //进行洗炼
            case NpcServices_Type.Npc_Baptize:
                if (Helpers.level < 15)
                {
                    SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<LanguageManager>.instance.GetValueById(70199));
                }
                else
                {
                    SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, () =>
                    {
                        SingleInstance<UIManager>.instance.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal).ShowThisPanel(2);
                    });
                }
                break;
            //加入副本、参加活动
            case NpcServices_Type.Npc_JoinCopy:
                SingleInstance<UIManager>.instance.OpenUI<UICopy>(PanelShowStyle.CenterScaleBigNomal);
                break;
            //传送
            case NpcServices_Type.Npc_Transfer:
                    m_Transfer.SetActive(true);
                    //查出ID去找NPC的名字
                    int[] arrya = SingleInstance<Helpers>.instance.NormalDecodeToInt(m_CurrentFunc.m_sell);
                    for (int i = 0; i < m_TransferTable.Length; i++)
                    {
                        m_TransferTable[i].SetActive(false);
                        if (arrya.Length > i)
                        {
                            m_TransferTable[i].SetActive(true);
                            NpcDef secNpcDef = SingleInstance<NpcDefManager>.instance.GetDataByID(arrya[i]);
                            if (secNpcDef != null)
                            {
                                m_TransferTable[i].name = secNpcDef.m_id.ToString();
                                m_TransferTable[i].transform.FindChild("Label").GetComponent<UILabel>().text = "[u]"+secNpcDef.m_uiname;
                            }
                        }
                    }
                    break;
            //镶嵌
            case NpcServices_Type.Npc_Inlay:
                if (Helpers.level < 20)
                {
                    SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<LanguageManager>.instance.GetValueById(70200));
                }
                else
                {
                    SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, () =>
                    {
                        SingleInstance<UIManager>.instance.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal).ShowThisPanel(3);
                    });
                }
                break;
            //合成
            case NpcServices_Type.Npc_Compound:
                if (Helpers.level < 20)
                {
                    SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<LanguageManager>.instance.GetValueById(70200));
                }
                else
                {
                    SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, () =>
                    {
                        SingleInstance<UIManager>.instance.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal).ShowThisPanel(4);
                    });
                }
                break;
            //排行榜
            case NpcServices_Type.Npc_RankingList:
                SingleInstance<UIManager>.instance.OpenUI<UIRankingList>(PanelShowStyle.CenterScaleBigNomal);
                break;
            //拍卖行
            case NpcServices_Type.Npc_Auction:
                SingleInstance<UIManager>.instance.OpenUI<UIActionHouse>(PanelShowStyle.CenterScaleBigNomal);
                break;

            default:
                // Any type without a case, including Npc_Talk, posts the same language message.
                SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(950182));
                break;
        }
    }
    #endregion

    #region 自定义函数

    /// <summary>    /// 当NPC被点击时的回调函数   /// </summary>
    void OnNpcClickCallBack(NpcDef _def)
    {
        // A null definition leaves the panel showing whatever it showed before.
        if (_def == null)
            return;

        m_CurrentFunc = _def;
        m_normalBtn.SetActive(false);
        m_newBtn.SetActive(false);
        m_title.text = Helpers.Language(_def.m_nameID);
        CreateNpcModel();
        m_talk.text = Helpers.Language(_def.m_talkID);        
        // The previous service map is dropped; SetFunction rebuilds the labels from this one.
        func = SingleInstance<Helpers>.instance.DecodeToNpcServices(_def.m_function);
        SetFunction();
        CloseTransfreCallBack();
        //就一个对话，并且没有任务
        if (m_cloneLis.Count == 1 && (int)(System.Enum.Parse(typeof(NpcServices_Type), m_cloneLis[0].name)) == (int)NpcServices_Type.Npc_Talk)
        {
            List<TaskData> taskList = SingleInstance<TaskManager>.instance.GetTaskListByNpc(_def.m_id);
            if (taskList.Count == 0) 
            {
                ServicesCallBack(m_cloneLis[0].gameObject);
            }
        }
        
    }

    /// <summary>    /// 设置NPC功能   /// </summary>
    void SetFunction()
    {
        // Copied into a list so entries can be matched to pool labels by index, in the
        // dictionary's enumeration order.
        List<KeyValuePair<byte, int>> kvList = new List<KeyValuePair<byte, int>>(func);
        m_cloneLis.ForEach(x =>
        {
            x.gameObject.SetActive(false);
        });

        for (int i = 0; i < kvList.Count; i++)
        {
            // Reuses the pooled label at this index when one exists; otherwise clones m_newBtn and
            // adds the clone to the pool.
            if (m_cloneLis.Count > i && m_cloneLis[i] != null)
            {
                m_cloneLis[i].gameObject.SetActive(true);
                m_cloneLis[i].name = System.Enum.GetName(typeof(NpcServices_Type), kvList[i].Key);
                 m_cloneLis[i].text = string.Format("[u]{0}[/u]",SingleInstance<Helpers>.instance.GetLanguageString(kvList[i].Value));
            }
            else
            {
                 UILabel lab = (Instantiate(m_newBtn) as GameObject).GetComponent<UILabel>();
                 lab.transform.parent = m_topLeft;
                 lab.name = System.Enum.GetName(typeof(NpcServices_Type), kvList[i].Key);
                // childCount is read after parenting, so the nth child sits at y = -(n-1)*82, e.g.
                // the third child at -164; reused labels keep the position they were given when
                // cloned.
                lab.transform.localPosition = Vector3.zero + new Vector3(0, -(m_topLeft.childCount - 1) * SPACE_Y, 0);
                 lab.transform.localScale = Vector3.one;
                 lab.text = string.Format("[u]{0}[/u]",SingleInstance<Helpers>.instance.GetLanguageString(kvList[i].Value));
                lab.gameObject.SetActive(true);
                // Only newly cloned labels get the click handler, so each label is subscribed
                // once.
                UIEventListener.Get(lab.gameObject).onClick += ServicesCallBack;
                m_cloneLis.Add(lab);
            }
        }
        // Tells task listeners which NPC definition was opened.
        SingleInstance<UITaskBroadcastEvent>.instance.OnEvent<int>(TaskBroadcast.NpcOnClick, SingleInstance<NpcManager>.instance.CurrentNpc.m_def.m_id);
    }

    /// <summary>    /// 进入商店查看商品   /// </summary>
    void FunctionAtShop(NpcDef _def)
    {
        List<ShopItemData> list = new List<ShopItemData>();
        // Each decoded id becomes an Item wrapped in ShopItemData; the static UIShopData fields
        // set here are what the shop reads.
        int[] arrya = SingleInstance<Helpers>.instance.NormalDecodeToInt(_def.m_sell);
        for (int i = 0; i < arrya.Length; i++)
        {
            list.Add(new ShopItemData(new Item(arrya[i])));
        }
        UIShopData.m_CurrentType = (int)MonsterType.Normal;
        UIShopData.m_NpcID = _def.m_id;
        UIShopData.m_ShopList = list;
    }

    void CreateNpcModel()
    {
        if (model != null)
        {
            Destroy(model);
        }
        // Nothing is shown when the current NPC has no mesh controller; otherwise the anchor is
        // pushed to z -3000 before cloning.
        if (SingleInstance<NpcManager>.instance.CurrentNpc.m_meshController != null)
        {
            Vector3 localPos = m_center.transform.localPosition;
            localPos.z = -3000;
            m_center.transform.localPosition = localPos;
            GameObject obj = Instantiate(SingleInstance<NpcManager>.instance.CurrentNpc.m_meshController.gameObject) as GameObject;
            obj.transform.parent = m_center.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
            // Default pose: at the anchor, turned 180 degrees, scale 200.
            obj.transform.localScale = new Vector3(200f, 200f, 200f);
            model = obj;
            Transform[] tfs;
            // Passing true includes inactive children, so the whole hierarchy is moved onto layer
            // 13.
            tfs = model.GetComponentsInChildren<Transform>(true);
            foreach (Transform tf in tfs)
            {
                tf.gameObject.layer = 13;//uiNpc
            }

            if (obj != null)
            {
                NPCBase npc = SingleInstance<NpcManager>.instance.CurrentNpc;
                if (npc != null && npc.m_def != null)
                {
                    // NPCs of type 1 override the default pose: 128 units back, turned -135
                    // degrees, scale 100.
                    switch (npc.m_def.m_type)
                    {
                        case 1:
                            obj.transform.localPosition = Vector3.back * 128;
                            obj.transform.localRotation = Quaternion.Euler(new Vector3(0, -135, 0));
                            obj.transform.localScale = new Vector3(100f, 100f, 100f);
                            break;
                        default:
                            break;
                    }
                }
            }
            obj = null;
        }
    }
    #endregion
}
