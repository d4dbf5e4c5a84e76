/*
 * Shows one world boss's details and sends the player to it. SetInfo, fed by Ref_WorldRight, fills
 * the labels, reward icons and model, and FixedUpdate keeps the status label current from the same
 * WorldBossInfo. The enter button runs EnterCallBack, which either walks through auto path-finding
 * or teleports via UseFlyShose, Helpers.ShoseFun and ShoseFun, which sends a transfer request. The
 * choice depends on limits parsed in Awake and on whether item 40000004 is owned. Both routes need
 * SetInfo to have run, and both target the spawn position read by GetMonsterTargetPos.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoNetWorkMessage;
using RoleAutoAction;
using UICommon;

public class WorldBossNodeInfo : MonoBehaviour
{
    [SerializeField]
    private UILabel m_name;

    [SerializeField]
    private UILabel m_level;

    [SerializeField]
    private GameObject m_enterBtn;

    [SerializeField]
    private GameObject m_ruleBrn;

    [SerializeField]
    private UILabel m_time;

    [SerializeField]
    private UILabel m_copyName;

    [SerializeField]
    private UILabel m_info;

    [SerializeField]
    private GameUnitBase ModelPos;

    [SerializeField]
    private GameObject m_ruleInfo;

    [SerializeField]
    private List<GameObject> Rewards;

    [SerializeField]
    private UILabel _fightNumber;

    /// <summary>
    /// Items built from the current reward IDs, one per filled slot and in slot order, so
    /// RewardItemCallBack can look one up by slot index.
    /// </summary>
    private List<Item> mRewardsItem = new List<Item>();

    private WorldBossInfo m_worldBossInfo;

    private GameObjectResourceCreater creart;

    /// <summary>
    /// Both limits stay at int.MaxValue unless Awake parses them, which makes the walk-or-item
    /// branch of EnterCallBack apply at every VIP level and player level.
    /// </summary>
    private int m_freeUseVipLevelLimit = int.MaxValue;
    private int m_freeUseLevelLimit = int.MaxValue;

    private static RoleAutoAction.AutoRealize.OnStopFindWayEvent auc;

    void Awake()
    {
        // A value such as "3,20" or "3;20" yields a VIP limit of 3 and a level limit of 20. Any
        // other number of parts leaves both at int.MaxValue. A part that does not parse still
        // makes TryParse write 0 into that limit.
        string[] strarr = Helpers.globalVariable.m_flyshoe.Split(new char[] { ',', ';' });
        if (strarr.Length == 2)
        {
            int.TryParse(strarr[0], out m_freeUseVipLevelLimit);
            int.TryParse(strarr[1], out m_freeUseLevelLimit);
        }
    }

    void Start()
    {
        UIEventListener.Get(m_enterBtn).onClick = EnterCallBack;
        UIEventListener.Get(m_ruleBrn).onClick = ShowInfo;
        for(int i=0;i<Rewards.Count;i++)
        {
            UIEventListener.Get(Rewards[i]).onClick += RewardItemCallBack;
        }
    }

    public void SetInfo(WorldBossInfo info)
    {
        m_worldBossInfo = info;
        _fightNumber.text = SingleInstance.SingleInstance<LanguageManager>.Instance.GetValueById(10034) + info.m_def.m_fighting;
        m_info.text = Helpers.Language(info.m_def.m_info);
        m_copyName.text = string.Format(Helpers.Language(930002), Helpers.Language(info.m_def.m_place));
        // The shown level comes from MonsterPropertyDef when one is found. Otherwise it is the def
        // ID modulo 100, so ID 30245 shows level 45.
        MonsterPropertyDef def = SingleInstance.SingleInstance<MonsterPropertyDefManager>.instance.GetDataByID(info.m_def.m_id);

        if (def != null)
        {
            m_name.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(info.m_def.m_name) + "(" + def.m_level.ToString() + SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950065) + ")";
        }
        else
        {
            m_name.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(info.m_def.m_name) + "(" + (info.m_def.m_id % 100).ToString() + SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950065) + ")";
        }
        
        // For a dead boss the enter button gets a different sprite and its child
        // "ui_qiandao_shengji" is hidden. FindChild gives null for a missing child, so the button
        // must contain that child or the next call throws.
        if (!m_worldBossInfo.m_bAlive)
        {
            if (m_enterBtn.GetComponentInChildren<UISprite>())
            {
                m_enterBtn.GetComponentInChildren<UISprite>().spriteName = "1button_fuhuo";

            }
            m_enterBtn.transform.FindChild("ui_qiandao_shengji").gameObject.SetActive(false);
        }
        else
        {
            if (m_enterBtn.GetComponentInChildren<UISprite>())
            {
                m_enterBtn.GetComponentInChildren<UISprite>().spriteName = "1button_lv";
            }
            m_enterBtn.transform.FindChild("ui_qiandao_shengji").gameObject.SetActive(true);
        }
        RefRewards();

        // The model size is set on ModelPos as a uniform scale. CreateAction later resets the
        // loaded model's own scale to one, so only this scale applies.
        ModelPos.transform.localScale = new Vector3(info.m_def.m_model_scale, info.m_def.m_model_scale, info.m_def.m_model_scale);
        // DestroyImmediate removes each child at once, so childCount drops; the loop runs from the
        // last child down so that every child is removed.
        for (int i = ModelPos.transform.childCount - 1; i >= 0; i--)
        {
            GameObject.DestroyImmediate(ModelPos.transform.GetChild(i).gameObject);
        }
        // A new creator is built on each call and kept in creart so Create can reach it.
        // CreateAction is handed to it as a callback.
        this.creart = new GameObjectResourceCreater(info.m_def.m_modelname, ModelPos, Create, this.CreateAction);
    }
    private void Create()
    {
        this.creart.Create();
    }
    /// <summary>
    /// When b is false, nothing changes. When b is true, the first child is given scale one, and
    /// ModelPos and its children are moved to the "UI" layer.
    /// </summary>
    private void CreateAction(bool b)
    {
        if (b)
        {
            if (ModelPos.transform.childCount > 0 && ModelPos.transform.GetChild(0) != null)
            {
                ModelPos.transform.GetChild(0).localScale = Vector3.one;
            }
            UICommon.UICommonMethod.SetLayer(this.ModelPos.gameObject, UnityEngine.LayerMask.NameToLayer("UI"));
        }
    }

    private void EnterCallBack(GameObject go)
    {
        // Entry is refused with message 950075 unless isEnterBoss is set and the current map's
        // type is 1.
        if (!SingleInstance.SingleInstance<GameGlobalData>.instance.isEnterBoss || SingleInstance.SingleInstance<MapDefManager>.instance.GetDataByID(SingleInstance.SingleInstance<GameGlobalData>.instance.mapData.m_mapID).m_type != 1)
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(950075));
        
            return;
        }
        if (!m_worldBossInfo.m_bAlive)
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(900345));
            return;
        }

        // Below both limits, the player walks, or chooses between walking and teleporting in a
        // hint if holding item 40000004. Reaching either limit teleports at once. With limits 3
        // and 20, a VIP 2 player at level 15 takes the first branch, and a VIP 3 player takes the
        // second.
        if (Helpers.playerData.VipLevel < m_freeUseVipLevelLimit && Helpers.playerData.m_info.m_level < m_freeUseLevelLimit)
        {
            int itemNumber = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItemNum(40000004);
            if (itemNumber > 0)
            {
                // Each hint callback closes the hint before acting: the first walks, the second
                // teleports.
                SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(
                    HintType.ReplaceTelecation, SingleInstance.SingleInstance<LanguageManager>.Instance.GetValueById(10413),
                    SingleInstance.SingleInstance<LanguageManager>.Instance.GetValueById(10415),
                    () =>
                    {
                        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                        WalkToEndPos();
                    },
                    SingleInstance.SingleInstance<LanguageManager>.Instance.GetValueById(10414),
                    () =>
                    {
                        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                        UseFlyShose();
                    });
            }
            else
            {
                WalkToEndPos();
            }
            
        }
        else
        {
            UseFlyShose();
        }

    }

    private void WalkToEndPos()
    {
        // A running auto fight is switched off with BeginAutoFight(false, ...). The callback given
        // to BeginFindWay switches it back on with (true, 30f).
        if (SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.AutoFightState)
            SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(false, 15.0f);
        // Each read of GetMonsterTargetPos loads and scans the map's XML again, and this method
        // reads it three times.
        RoleAutoAction.AutoTarget target = new RoleAutoAction.AutoTarget(m_worldBossInfo.m_def.m_mapID, GetMonsterTargetPos);
        target.targetPos = GetMonsterTargetPos;
        SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginFindWay(target, delegate()
        {
            SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(true, 30f);
        });
        SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.Target.targetPos = GetMonsterTargetPos;
        SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.Target.targetUUID = m_worldBossInfo.m_def.m_mapID;

        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<bool>(UIEventEnum.FindWayShow, false);
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIWorldBoss>(PanelShowStyle.CenterScaleBigNomal);
    }


    private void UseFlyShose()
    {
        // When teleporting is refused, the player falls back to walking.
        if (!IsCanFlyToEndPos())
        {
            WalkToEndPos();
            return;
        }

        // Path-finding is stopped, and Teleport is called on a character in a move state, before
        // the level check below. Both therefore happen even when that check then refuses the trip.
        SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.StopFindWay();
        CharacterState<CharacterStateType, MainCharacterController> state = SingleInstance.MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_fsmMachine.GetState();
        if (state.KindOf(CharacterStateType.MOVE_STATE))
        {
            MainCharacterMoveState cmove = state as MainCharacterMoveState;
            cmove.Teleport();
        }

        // Below the boss map's minimum level, message 940601 is shown with that level, and the
        // window closes without sending a request.
        if (Helpers.playerInfo.m_level < SingleInstance.SingleInstance<MapDefManager>.instance.GetDataByID(m_worldBossInfo.m_def.m_mapID).m_minLevel)
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, string.Format(Helpers.Language(940601), SingleInstance.SingleInstance<MapDefManager>.instance.GetDataByID(m_worldBossInfo.m_def.m_mapID).m_minLevel));
            SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIWorldBoss>(PanelShowStyle.CenterScaleBigNomal);
            return;
        }


        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIWorldBoss>(PanelShowStyle.CenterScaleBigNomal);

        // ShoseFun is passed as a callback to Helpers.ShoseFun, together with the boss map's def
        // ID, and ShoseFun is what sends the transfer request.
        SingleInstance.SingleInstance<Helpers>.instance.ShoseFun(SingleInstance.SingleInstance<MapDefManager>.instance.GetDataByID(m_worldBossInfo.m_def.m_mapID).m_id, ShoseFun);
    }

    private void ShoseFun()
    {
        ProtoNetWorkMessage.c2gs_pre_transfer_shoes info = new ProtoNetWorkMessage.c2gs_pre_transfer_shoes();
        info.map_data_id = m_worldBossInfo.m_def.m_mapID;
        int x;
        int y;
        int z;
        // The def's m_posY is used as the Z axis, with Y set to 0, before C2S turns the position
        // into three integer coordinates for the message.
        Vector3 v = new Vector3(m_worldBossInfo.m_def.m_posX * 1.0f, 0, m_worldBossInfo.m_def.m_posY * 1.0f);
        Vector3SCChange.C2S(v, out x, out y, out z);
        info.x = x;
        info.y = y;
        info.z = z;
        info.use_type = 6;
        info.use_id = m_worldBossInfo.m_def.m_id;
        info.line_id = m_worldBossInfo.m_line;
        SingleInstance.SingleInstance<MapServer>.instance.Send(info, ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_transfer_shoes);
        AudioPlayHelper.PlaySFX(4032);
        if (!SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.AutoFightState)
        {
            SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(true, 30f);
        }
    }



    /// <summary>
    /// The label is rewritten every physics step, so the countdown from m_count stays current while
    /// the boss is dead. Nothing is written until SetInfo runs.
    /// </summary>
    void FixedUpdate()
    {
        if (m_worldBossInfo != null)
        {
            if (!m_worldBossInfo.m_bAlive)
                m_time.text = m_worldBossInfo.m_count.GetTimeString();
            else
                m_time.text = string.Format(SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(900346), m_worldBossInfo.m_line);
        }
    }

    public void ShowInfo(GameObject go)
    {
        m_ruleInfo.SetActive(!m_ruleInfo.activeSelf);
    }

    private void RefRewards()
    {
        if (m_worldBossInfo.m_def == null) return;
        this.mRewardsItem.Clear();
        int[] rewardIDs = null;
        // Career 1 selects m_reward_zs, career 3 selects m_reward_ds, and career 2 selects
        // m_reward_fs.
        switch (SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_career)
        {
            case 1:
                rewardIDs = SingleInstance.SingleInstance<Helpers>.instance.NormalDecodeToInt(m_worldBossInfo.m_def.m_reward_zs);
                break;
            case 3:
                rewardIDs = SingleInstance.SingleInstance<Helpers>.instance.NormalDecodeToInt(m_worldBossInfo.m_def.m_reward_ds);
                break;
            case 2:
                rewardIDs = SingleInstance.SingleInstance<Helpers>.instance.NormalDecodeToInt(m_worldBossInfo.m_def.m_reward_fs);
                break;
            default:
                break;
        }


        for (int i = 0; i < rewardIDs.Length; i++)
        {
            // IDs beyond the slot count are skipped, so 5 IDs and 4 slots fill 4 slots. Slots past
            // the ID count keep the sprites they showed before.
            if (i < Rewards.Count)
            {
                Item item = new Item(rewardIDs[i]);
                this.mRewardsItem.Add(item);
                Rewards[i].transform.FindChild("Icon").GetComponent<UISprite>().spriteName = item.Icon;
                Rewards[i].transform.FindChild("Quality").GetComponent<UISprite>().spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(item.Quality);
            }
        }
    }

    private void RewardItemCallBack(GameObject sender)
    {
        if (sender.name.StartsWith("Reward"))
        {
            // Slot objects must be named "Reward_<n>" with n counted from 1, so "Reward_3" maps to
            // index 2. The index is checked only against the item count, so a slot without an item
            // opens nothing.
            int index = int.Parse(sender.name.Split('_')[1]) - 1;
            if (index < this.mRewardsItem.Count)
            {
                SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>().ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, this.mRewardsItem[index]);
            }
        }
    }

    private bool IsCanFlyToEndPos()
    {
        // A boss on another map can always be teleported to. On the same map, the trip is refused
        // when the player is closer to the spawn point than m_forbid_fly from the first global
        // variable entry.
        if (m_worldBossInfo.m_def.m_mapID != SingleInstance.SingleInstance<GameGlobalData>.instance.mapData.m_mapID) return true;
        float temp = Vector3.Distance(Helpers.playerInfo.m_pos, GetMonsterTargetPos);
        if (temp < SingleInstance.SingleInstance<GlobalVariableDefManager>.instance.data[1].m_forbid_fly)
        {
             SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(320414));
             Debug.Log("目标点距离主角小于18米不能使用传送符");
             return false;
        }
        return true;
    }

    private Vector3 GetMonsterTargetPos
    {
        get
        {
            if (m_worldBossInfo != null && m_worldBossInfo.m_def != null)
            {
            }
            else
            {
                Debug.LogError("WorldBossDef 配置有误");
                return Vector3.zero;
            }
            XmlConfigMap map = new XmlConfigMap();
            // The config is read from "Xml/" plus the boss map ID, so map 1001 loads "Xml/1001".
            // The first monster whose id equals the boss def ID gives the position, and
            // Vector3.zero is returned if none matches.
            map.LoadFile("Xml/" + m_worldBossInfo.m_def.m_mapID);
            MonsterXmlConfig mConfig = map.Get<MonsterXmlConfig>();
            Vector3 rVec = Vector3.zero;
            foreach (MonsterInfo info in mConfig.Data)
            {
                if (info.id == m_worldBossInfo.m_def.m_id)
                {
                    rVec = info.position;
                    break;
                }
            }
            return rVec;
        }
    }
}
