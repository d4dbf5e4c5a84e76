/*
 * Shows one boss row with its name and level and a live countdown to the boss's next refresh, and
 * on click walks the player to the boss and starts fighting it. OnShow stores the boss_info and
 * monster id and hooks the click handler. Update redraws the countdown each frame from next_time
 * and the server time. OnClick starts pathfinding and sets two flags. Update then watches the move
 * state until the walk ends, starts auto fighting and clears the flags.
 */
using UnityEngine;
using SingleInstance;
using RoleAutoAction;
using ProtoNetWorkMessage;

public class DreamlandBossItem : MonoBehaviour {

    [SerializeField]
    private UILabel m_name;

    [SerializeField]
    private UILabel m_state;

    /// <summary>
    /// Set by OnShow. Update and OnClick both read its next_time, so OnClick must not run before
    /// OnShow.
    /// </summary>
    private boss_info m_data;

    private int _monsterId;

	/// <summary>
	/// isClickFindWay true with isFindMonster false holds only from a successful OnClick until
	/// Update sees that the walk has ended. Any other pair makes Update skip the pathfinding part.
	/// </summary>
	private bool isClickFindWay;

	private bool isFindMonster=true;

    /// <summary>
    /// 显示界面
    /// </summary>
    /// <param name="data">Data.</param>
    public void OnShow(int monsterId, boss_info data, bool FindWay = false)
    {
        gameObject.SetActive(true);
        m_data = data;
		_monsterId = monsterId;
        //得到由Monster表里的数据
        var monsterData = MonsterPropertyDefManager.instance.GetDataByID(monsterId);

        //显示名字
        m_name.text = (string.Format(Helpers.Language(Define.ID_Dreamland_Extend_BOSSNameLevel), monsterData.m_name, monsterData.m_level));//Boss名称

        // The handler is assigned, not added, so calling OnShow again on the same row still leaves
        // one handler.
        UIEventListener.Get(gameObject).onClick = OnClick;

    }

    /// <summary>
    /// 隐藏界面
    /// </summary>
    public void OnHide()
    {
        gameObject.SetActive(false);
    }

    void Update()
    {
        #region Boss倒计时
        if(m_data!=null)
        {
            // Remaining time until refresh. Zero or less means the boss is up, which is shown in
            // green.
            long time = m_data.next_time - Helpers.serverTime;

            if (time <= 0L)
            {
                m_state.text = SingleInstance<LanguageManager>.Instance.GetValueById(900431);
                m_state.color = Color.green;
            }
            //大于0,更新倒数时间
            else
            {
                // Splits the remaining seconds into hours, minutes and seconds. For example, 3725
                // gives 1, 2 and 5.
                m_state.text = string.Format(Helpers.Language(Define.ID_Dreamland_Extend_RefreshTime), (time / 3600L), (time / 60L % 60L), (time % 60L));
                m_state.color = Color.red;
            }
        }
        #endregion

        //自动寻路模块
        if (!isClickFindWay) return;
        // Continues only after OnClick has started a walk that is not yet resolved.
        if (isFindMonster) return;

        // 移动完成后主角开始攻击
        if (!AutoRealize.instance.AutoMoveState)
        {
                // Once the move state is off, the walk is over. This starts fighting unless a
                // fight is already running, then clears both flags so it runs once per click.
                if (!AutoRealize.instance.AutoFightState) // 需要判断是否已经处于打怪的状态
                {
                    AutoRealize.instance.BeginAutoFight(true, 30f);
                }

                isClickFindWay = false;
                isFindMonster = true;
        }

        // Logs the move state on every frame while a walk is pending.
        Debug.Log("AutoManager.instance.FindMapState  :" + AutoRealize.instance.AutoMoveState);


    }

    /// <summary>
    /// 点击查看Boss
    /// </summary>
    /// <param name="sender"></param>
    private void OnClick(GameObject sender)
    {

         #region 冷却时间倒计时
        // While the boss is still cooling down, the click is refused with a message and nothing
        // else happens.
        long time = m_data.next_time - Helpers.serverTime;
        if (time > 0L)
        {
            //提示弹窗：Boss还在冷却时间内，请稍后再来
            SingleInstance<UIEventManager>.Instance.OnEvent(UIEventEnum.NewMessage, SingleInstance<LanguageManager>.Instance.GetValueById(90053));
            return;
        }
        #endregion



        #region Boss列表界面Item点击-->行走到Boss身边-->开始打怪

        //地图中怪物的数据
        MonsterXmlConfig monsterXmlData = GameGlobalData.instance.mapData.m_mapData.Get<MonsterXmlConfig>(); //获得XML 地图中怪物的数据！

        //找到id与_monsterId相同的怪物的位置
        Vector3 monsterPosition = Vector3.zero;
        // The first map monster with a matching id wins. If none matches, the walk target stays
        // Vector3.zero.
        foreach (MonsterInfo monster in monsterXmlData.Data)
        {
            if (monster.id == _monsterId)
            {
                monsterPosition = monster.position;
                break;
            }
        }

		//获得目标怪物
		var monsterDef = MonsterPropertyDefManager.instance.GetDataByID(_monsterId);
		
		// Records the monster as the target of the find-way item before the walk begins.
		if(monsterDef != null)
		{
			//战斗鞋类型为怪物
			AutoRealize.instance.m_useType = ShoesUse_Type.Monster;
			//Id为怪物id
			AutoRealize.instance.m_useId = monsterDef.m_id;
		}    

        // 判断玩家是否在打怪状态
        if(SingleInstance<AutoRealize>.instance.AutoFightState)
			AutoRealize.instance.BeginAutoFight(false, 15f);

        AutoRealize.instance.BeginFindWay(new AutoTarget(SingleInstance<GameGlobalData>.instance.mapData.m_mapID, monsterPosition));//在战斗鞋内已经设置好了怪物id了

        // Arms Update to watch for the end of this walk.
        isClickFindWay = true;
        isFindMonster = false;

        #endregion

    }
}
