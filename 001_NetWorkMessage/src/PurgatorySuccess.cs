/*
 * Runs the purgatory victory panel: an init event fills the reward slots and rank for the current
 * result type, then arms a countdown that ends in either the next layer or leaving. Init stores
 * the server time in m_time and sets m_autoSend. Update counts down from that value each frame
 * and, at zero, calls NextOnClick or LeaveOnClick once and clears the flag. The buttons call the
 * same handlers, and LeaveOnClick also clears m_autoSend, so a manual leave stops the countdown.
 * Normal results read rewards from CurrentPurgatoryData, team results from
 * EndlessPurgatoryManager.
 */
using SingleInstance;
using UnityEngine;
using ProtoNetWorkMessage;
using Scene;

public class PurgatorySuccess : MonoBehaviour {
	[SerializeField] private UILabel m_leave;			// 离开文本
	[SerializeField] private UIGrid m_grid;
	[SerializeField] private Prop[] m_prop;				// 物品
	[SerializeField] private UILabel m_tips;			// 提示
	[SerializeField] private UILabel m_next;			// 下一层
	[SerializeField] private Color m_unComplete;		// 未通关颜色
	[SerializeField] private Color m_complete;			// 已通关颜色
	[SerializeField] private UILabel m_star;			// 评星
	private long m_time;	// 时差，用于自动离开炼狱
	private bool m_autoSend;	// 自动点击状态

	void Awake() {
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent (UIEventEnum.PurgatorySuccessInit, Init);
	}
	
	// Use this for initialization
	void Start () {
		m_leave.text = Helpers.Language (400022);
	}

	void OnDestroy() {
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent (UIEventEnum.PurgatorySuccessInit, Init);
	}

	private void Init() {
		AudioPlayHelper.PlaySFX(3401);
		switch (SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.resultType) 
		{
		case Purgatory_Type.Normal:
			// Slots beyond the reward count are reset, and rewards beyond the slot count are not
			// shown.
			for (int i = 0; i < m_prop.Length; i++) {
				if (i < SingleInstance.SingleInstance<CurrentPurgatoryData>.instance.prop.Count) {
					m_prop[i].Set (SingleInstance.SingleInstance<CurrentPurgatoryData>.instance.prop[i]);
				} else {
					m_prop[i].Reset();
				}
			}

			m_star.gameObject.SetActive(false);

			m_next.text = Helpers.Language(400020);

			break;
		case Purgatory_Type.Team:
			for (int i = 0; i < m_prop.Length; i++) {
				if (i < SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.teamProp.Count) {
					m_prop[i].Set (SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.teamProp[i]);
				} else {
					m_prop[i].Reset();
				}
			}

			// A star value outside these six cases leaves the label's previous text in place.
			switch (SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.purgatoryStar)
			{
			case Purgatory_Star.SSS:
				m_star.text = "SSS";
				break;
			case Purgatory_Star.SS:
				m_star.text = "SS";
				break;
			case Purgatory_Star.S:
				m_star.text = "S";
				break;
			case Purgatory_Star.A:
				m_star.text = "A";
				break;
			case Purgatory_Star.B:
				m_star.text = "B";
				break;
			case Purgatory_Star.C:
				m_star.text = "C";
				break;
			}

			m_star.gameObject.SetActive(true);

			m_next.text = NGUIText.StripSymbols (Helpers.Language (400022));
			break;
		}

		m_grid.Reposition ();
		// The scene-change event and the cooldown reset run after the panel is filled and before
		// the countdown is armed.
		SingleInstance<SceneEventManager>.instance.OnEvent (SceneEventEnum.SceneChange);
		SingleInstance.SingleInstance<MainCharacterSkills>.instance.SetAllCDToOver();
		m_autoSend = true;
		m_time = Helpers.serverTime;
	}

	// Update is called once per frame
	void Update () {
		if (m_autoSend) {
			// Remaining time in server-time units, clamped at 0: with m_time 1000 and serverTime
			// 1004 the label shows 6.
			long time = 10 - (Helpers.serverTime - m_time);
			time = time <= 0 ? 0:time;
			switch(SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.resultType)
			{
			case Purgatory_Type.Normal:
				// Auto-advance needs both surplus above zero and an unfinished layer count;
				// otherwise the countdown leads to leaving instead. NextOnClick itself checks only
				// the layers.
				if(SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.surplus > 0 && SingleInstance.SingleInstance<CurrentPurgatoryData>.instance.current < SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.layers)
				{
					if (time == 0) {
						NextOnClick();
						m_autoSend = false;
					} else {
						m_tips.text = string.Format (Helpers.Language (30118), time);
					}
				}
				else
				{
					if (time == 0) {
						LeaveOnClick();
						m_autoSend = false;
					} else {
						m_tips.text = string.Format (Helpers.Language (30119), time);
					}
				}
				break;
			case Purgatory_Type.Team:
				if (time == 0) {
					LeaveOnClick();
					m_autoSend = false;
				} else {
					m_tips.text = string.Format (Helpers.Language (30119), time);
				}
				break;
			}
		}
	}

	// 下一层
	public void NextOnClick() {
		switch (SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.resultType) 
		{
		case Purgatory_Type.Normal:
			// When no layer is left, a message event with text 401056 is posted and the panel
			// stays open.
			if (SingleInstance.SingleInstance<CurrentPurgatoryData>.instance.current < SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.layers) {
				SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(true, 15f);

				c2gs_pre_enter_copy_map nextLayer = new c2gs_pre_enter_copy_map();
				// The enter request uses the manager's current layer map id. After the panel
				// closes, CurrentPurgatoryData is reloaded from the manager's current value.
				nextLayer.copy_id = SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.currentLayerMapId;
				nextLayer.enter_type = 1;
				SingleInstance.SingleInstance<MapServer>.instance.Send(nextLayer, GameCode.cmd_c2gs_pre_enter_copy_map);

				// 关闭结算面板
				SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIPurgatorySuccess> (PanelShowStyle.Nomal);
				// 更新
				SingleInstance.SingleInstance<CurrentPurgatoryData>.instance.Set(SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.current);
			} else {
				SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string> (UIEventEnum.NewMessage, Helpers.Language(401056));
			}
			break;
		case Purgatory_Type.Team:
			LeaveOnClick();
			break;
		}
	}

	// 离开
	public void LeaveOnClick() {
		c2gs_pre_leave_copy_map leave = new c2gs_pre_leave_copy_map ();
		SingleInstance.SingleInstance<MapServer>.instance.Send (leave, GameCode.cmd_c2gs_pre_leave_copy_map);
		m_autoSend = false;
		// 关闭结算面板
		SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIPurgatorySuccess>(PanelShowStyle.Nomal);

		// 卸载地图
		switch (SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.resultType)
		{
		// Same unload choice as the failure panel: result types other than Normal and Team get
		// none.
		case Purgatory_Type.Normal:
			SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.SetMapLifecycle(MapLifecycle_Type.NoramlUnLoading);
			break;
		case Purgatory_Type.Team:
			SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.SetMapLifecycle(MapLifecycle_Type.TeamUnLoading);
			break;
		}
	}
}
