/*
 * Shows one world-boss entry in a list and sends the player toward that boss when asked.
 * SetItemInfo stores the WorldBossInfo and fills the icon, the name with its level, the fighting
 * power and the alive or dead widgets. FixedUpdate then rewrites the time label every physics step
 * from that same stored info. The info button raises an event carrying the info, and the goto
 * button checks the current map and the boss state before choosing between pathfinding on foot and
 * a teleport request. The choice uses limits that Start parses from a global setting, and walking
 * reads the boss position from the map's XML monster config through GetMonsterTargetPos.
 */
using UnityEngine;
using RoleAutoAction;
using SingleInstance;
public class UIBoosItem : MonoBehaviour {
	/// <summary>
	/// Set in SetItemInfo and read by UIBoosRightPanel.SortingBossItem to order entries by level.
	/// </summary>
	public int BossLevel { get; private set; }
	/// <summary>
	/// Both limits default to int.MaxValue, so every normal player counts as below them unless
	/// Start parses the setting; a value that fails int.TryParse becomes 0, which sends every goto
	/// click straight to UseFlyShose.
	/// </summary>
	int m_freeUseVipLevelLimit = int.MaxValue;
	int m_freeUseLevelLimit = int.MaxValue;

    [SerializeField] private UISprite _Icon;
	[SerializeField] private GameObject _infoBtn;
	[SerializeField] private GameObject _kill;
	[SerializeField] private GameObject _refresh;
	[SerializeField] private UILabel _name;
	[SerializeField] private UILabel _fight;
	[SerializeField] private UILabel _time;
	[SerializeField] private GameObject _GotoBtn;
	[SerializeField] private UILabel m_gotoText;

	WorldBossInfo m_worldBossInfo;
	public WorldBossInfo GetWorldBossInfo(){
		return m_worldBossInfo;
	}

	void Start () {
		// The setting splits on ',' or ';', so a value such as "5;30" gives a VIP limit of 5 and a
		// level limit of 30; any other part count keeps both defaults.
		string[] str = Helpers.globalVariable.m_flyshoe.Split(new char[]{',',';'});
		if(str.Length == 2)
		{
			int.TryParse(str[0],out m_freeUseVipLevelLimit);
			int.TryParse(str[1],out m_freeUseLevelLimit);
		}

		UIEventListener.Get(_infoBtn).onClick = OnInfoClick;
		UIEventListener.Get(_GotoBtn).onClick = OnGotoClick;
	}

	public void SetItemInfo(WorldBossInfo info){
	    m_worldBossInfo = info;
		_Icon.spriteName = info.m_def.m_modelname;
		
        MonsterPropertyDef def = SingleInstance<MonsterPropertyDefManager>.instance.GetDataByID(info.m_def.m_id);
        // Without a monster property def the level falls back to the id modulo 100, e.g. id 20345
        // gives 45; the name label below uses the same rule.
        BossLevel = def != null ? def.m_level : info.m_def.m_id % 100;
        if(def!=null)
        {
            _name.text = SingleInstance<LanguageManager>.instance.GetValueById(info.m_def.m_name) + "(" + def.m_level.ToString() + SingleInstance<Helpers>.instance.GetLanguageString(950065) + ")";
        }else
        {
            _name.text = SingleInstance<LanguageManager>.instance.GetValueById(info.m_def.m_name) + "(" + (info.m_def.m_id % 100).ToString() + SingleInstance<Helpers>.instance.GetLanguageString(950065) + ")";
        }
		_fight.text = SingleInstance<LanguageManager>.instance.GetValueById(10034) + info.m_def.m_fighting;

		// Alive shows the goto button and the refresh label; dead shows the time and kill widgets
		// instead.
		_GotoBtn.SetActive(m_worldBossInfo.m_bAlive);
		_time.gameObject.SetActive(!m_worldBossInfo.m_bAlive);
		_kill.SetActive(!m_worldBossInfo.m_bAlive);
		_refresh.SetActive(m_worldBossInfo.m_bAlive);
		_refresh.GetComponent<UILabel>().text = SingleInstance<LanguageManager>.Instance.GetValueById(920718);
		m_gotoText.text = SingleInstance<LanguageManager>.Instance.GetValueById(30087);
	}

	/// <summary>
	/// Does nothing until SetItemInfo has run; for a dead boss with a null m_count the label keeps
	/// whatever text it last had.
	/// </summary>
	void FixedUpdate () {
		if(m_worldBossInfo != null){
            if(!m_worldBossInfo.m_bAlive){
                if (m_worldBossInfo.m_count != null)
                {
                    _time.text = m_worldBossInfo.m_count.GetWorldBossTimeString();
                }
            }else{
                // 存活ui显示
                _time.text = string.Format(SingleInstance<LanguageManager>.instance.GetValueById(900346), m_worldBossInfo.m_line);
            }
		}
	}

	// 点击查看tips信息
	void OnInfoClick(GameObject sender)
	{
		// UIBoosTipsPanel subscribes SetTipsInfo to this event, so the tips popup receives this
		// entry's stored info.
		SingleInstance<UIEventManager>.Instance.OnEvent<WorldBossInfo>(UIEventEnum.ShowBoosTipsPanel, m_worldBossInfo);
	}

	void OnGotoClick(GameObject sender)
	{	
		// 不在主城
		if(!SingleInstance<GameGlobalData>.instance.isEnterBoss|| SingleInstance<MapDefManager>.instance.GetDataByID(SingleInstance<GameGlobalData>.instance.mapData.m_mapID).m_type != (int)MapType.City)
		{	
			// Reached when isEnterBoss is false or the current map's type is not City; the player
			// only gets a message and nothing moves.
			SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage,SingleInstance<LanguageManager>.instance.GetValueById(950075));
			return;
		}

		// Boss未刷新
		if(!m_worldBossInfo.m_bAlive){
			SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage,SingleInstance<LanguageManager>.instance.GetValueById(900345));
			return;
		}
		
		// A player below both limits gets the walk path or a choice; reaching either limit
		// teleports directly. With limits 5 and 30, VIP 3 at level 20 takes this branch, while VIP
		// 5 goes to UseFlyShose.
		if(Helpers.playerData.VipLevel < m_freeUseVipLevelLimit && Helpers.playerData.m_info.m_level < m_freeUseLevelLimit)
		{
			// The two-button hint appears only when at least one of this package item is held;
			// otherwise the player walks without being asked.
			int ItemNum = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItemNum(40000004);
			if (ItemNum > 0)
			{
				// The first callback walks and the second teleports, and each closes the hint
				// before acting.
				SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.FlyShoseAndWalk, SingleInstance<LanguageManager>.Instance.GetValueById(10413), SingleInstance<LanguageManager>.Instance.GetValueById(10415), ()=>{
					SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
					WalkToEndPos();
				}, SingleInstance<LanguageManager>.Instance.GetValueById(10414), ()=>{
					SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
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
	/// <summary>
	/// Falls back to walking when IsCanFlyToEndPos refuses. Pathfinding is stopped and a moving
	/// character is teleported before the level check, so both happen even when the level check
	/// then rejects the request.
	/// </summary>
	void UseFlyShose() {
		if(!IsCanFlyToEndPos()){
			WalkToEndPos();
			return;
		}
		SingleInstance<AutoRealize>.instance.StopFindWay();
		CharacterState<CharacterStateType, MainCharacterController> state = MainCharacter.instance.m_control.m_fsmMachine.GetState();
		if (state.KindOf(CharacterStateType.MOVE_STATE))
		{
			MainCharacterMoveState moveState = state as MainCharacterMoveState;
			moveState.Teleport();
		}

		// A player below the boss map's minimum level gets a message with that level and the panel
		// closes without any request being sent.
		if(Helpers.playerInfo.m_level < SingleInstance<MapDefManager>.instance.GetDataByID(m_worldBossInfo.m_def.m_mapID).m_minLevel)
		{
			SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage,string.Format(Helpers.Language(940601),
				SingleInstance<MapDefManager>.instance.GetDataByID(m_worldBossInfo.m_def.m_mapID).m_minLevel));	
			SingleInstance<UIManager>.instance.CloseUI<UIWorldBoss>(PanelShowStyle.CenterScaleBigNomal);		
			return;
		}

		SingleInstance<UIManager>.instance.CloseUI<UIWorldBoss>(PanelShowStyle.CenterScaleBigNomal);
		// Helpers.ShoseFun receives the boss map id and this class's ShoseFun as the callback that
		// sends the request.
		SingleInstance<Helpers>.instance.ShoseFun(SingleInstance<MapDefManager>.instance.GetDataByID(m_worldBossInfo.m_def.m_mapID).m_id, ShoseFun);
	}
	// 飞鞋协议
	void ShoseFun(){
		ProtoNetWorkMessage.c2gs_pre_transfer_shoes req = new ProtoNetWorkMessage.c2gs_pre_transfer_shoes();
		req.map_data_id = m_worldBossInfo.m_def.m_mapID;
		int x, y, z;
		// The def's m_posX and m_posY become the x and z of a ground-level point before conversion
		// to server coordinates; this uses the def position, while walking uses the XML monster
		// position.
		Vector3 vPos = new Vector3(m_worldBossInfo.m_def.m_posX * 1.0f, 0.0f, m_worldBossInfo.m_def.m_posY * 1.0f);
		Vector3SCChange.C2S(vPos, out x, out y, out z);
		req.x = x;
		req.y = y;
		req.z = z;
		req.use_type = 6; // 世界BossUI飞鞋
		req.use_id = m_worldBossInfo.m_def.m_id; // bossID
		req.line_id = m_worldBossInfo.m_line;
		SingleInstance<MapServer>.instance.Send(req, ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_transfer_shoes);
		AudioPlayHelper.PlaySFX(4032);

		// Auto-fight starts with the same arguments the walk arrival callback uses, unless it is
		// already running.
		if (!SingleInstance<RoleAutoAction.AutoRealize>.instance.AutoFightState){
				SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(true,30.0f);
		}
	}

	// 点击跑带目的地
	void WalkToEndPos()
	{
		// 处于自动战斗状态时，先关闭自动战斗
		if(SingleInstance<RoleAutoAction.AutoRealize>.instance.AutoFightState)
		{
	        SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(false, 15.0f);
		}

		// 物理巡路
        AutoTarget target = new AutoTarget(m_worldBossInfo.m_def.m_mapID, GetMonsterTargetPos);
        target.targetPos = GetMonsterTargetPos;
		// The arrival callback turns auto-fight back on, so auto-fight is off during the walk and
		// on again at the boss.
		SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginFindWay(target,()=>{
			SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(true, 30.0f);
		});
        // After BeginFindWay the singleton's current Target gets the position again and its
        // targetUUID is set to the boss's map id.
        SingleInstance<RoleAutoAction.AutoRealize>.instance.Target.targetPos = GetMonsterTargetPos;
        SingleInstance<RoleAutoAction.AutoRealize>.instance.Target.targetUUID = m_worldBossInfo.m_def.m_mapID;

        SingleInstance<UIEventManager>.instance.OnEvent<bool>(UIEventEnum.FindWayShow, false);
		SingleInstance<UIManager>.instance.CloseUI<UIWorldBoss>(PanelShowStyle.CenterScaleBigNomal);
	}

	// 飞鞋检查
	private bool IsCanFlyToEndPos(){
		// A boss on a different map always allows teleporting; the distance check applies only on
		// the same map.
		if (m_worldBossInfo.m_def.m_mapID != SingleInstance<GameGlobalData>.instance.mapData.m_mapID)
		{
			return true;
		}

		// Each read of GetMonsterTargetPos loads and scans the map's XML file again.
		float distance = Vector3.Distance(Helpers.playerInfo.m_pos, GetMonsterTargetPos);

		// 距离目标小于一定范围，不能使用传送符
		if (distance < SingleInstance<GlobalVariableDefManager>.instance.data[1].m_forbid_fly) 
		{
			SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<LanguageManager>.instance.GetValueById(320414));
			UnityEngine.Debug.Log("目标点距离主角小于18米不能使用传送符");
			return false;
		}

		return true;
	}

	// 获取Boss点
    Vector3 GetMonsterTargetPos
    {
        // Map 1001 loads "Xml/1001", and the first monster whose id equals the boss def id
        // supplies the position; no match, or missing info or def, gives Vector3.zero.
        get
        {
            if (m_worldBossInfo != null && m_worldBossInfo.m_def != null)
            {
                
            }else{
                UnityEngine.Debug.LogError("WorldBossDef 配置有误");
                return Vector3.zero;
            }

            XmlConfigMap xmlMap = new XmlConfigMap();
            xmlMap.LoadFile("Xml/" + m_worldBossInfo.m_def.m_mapID);
            MonsterXmlConfig monsterConfig = xmlMap.Get<MonsterXmlConfig>() as MonsterXmlConfig;

            Vector3 pos = Vector3.zero;
            foreach (MonsterInfo info in monsterConfig.Data)
            {
                if (info.id == m_worldBossInfo.m_def.m_id)
                {
                    pos = info.position;
                    break;
                }
            }

            return pos;
        }
	}
}
