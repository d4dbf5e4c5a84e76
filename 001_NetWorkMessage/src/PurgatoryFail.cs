/*
 * Runs the purgatory failure panel: an init event plays a sound, slides two transforms into place
 * and starts a countdown, after which the panel leaves the map by itself. Init, raised through
 * UIEventManager, records m_time and enables the component so Update can count down. When the
 * count passes zero, Update disables itself and calls LeaveOnClick, the same handler the leave
 * button uses. ReliveOnClick is the other way out and chooses between an item, gold or a recharge
 * prompt.
 */
using UnityEngine;
using System.Collections;
using SingleInstance;
using ProtoNetWorkMessage;
using Scene;

public class PurgatoryFail : MonoBehaviour {
	[SerializeField] private UILabel m_text;			// 倒计时文本
	[SerializeField] private UILabel m_label;			// 失败文本
	[SerializeField] private UILabel m_label1;			// 失败文本
	[SerializeField] private UIGrid m_grid;				// 布局
	[SerializeField] private Transform m_tween1;		// 位置动画1
	[SerializeField] private Vector3 m_position1;		// 目标位置1
	[SerializeField] private Transform m_tween2;		// 位置动画2
	[SerializeField] private Vector3 m_position2;		// 目标位置2
	[Range(0.1f, 3f)] [SerializeField] private float m_duration;	// 位置动画播放时间
	private float m_time;	// 计时器

	void Awake() {
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent (UIEventEnum.PurgatoryFailInit, Init);
	}

	// Use this for initialization
	void Start () {
		m_label.text = Helpers.Language (70342);	
		m_label1.text = Helpers.Language (30110);	
		m_grid.repositionNow = true;
	}

	void OnDestroy () {
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent (UIEventEnum.PurgatoryFailInit, Init);
	}

	[ContextMenu("Execute")]
	private void Init() {
		AudioPlayHelper.PlaySFX(3402);
		// The second failure label's parent row is shown only when the result type is Team, and
		// hidden for any other type.
		m_label1.transform.parent.gameObject.SetActive(SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.resultType == Purgatory_Type.Team);

		// 失败自动挂机
		SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(false, 15f);

		StartCoroutine ("ChangePosition");
		// Resetting m_time and enabling the component restart the Update countdown on every init,
		// not only the first.
		m_time = Time.realtimeSinceStartup;
		enabled = true;
	}

	private IEnumerator ChangePosition() {
		// Each transform starts at its offset and moves toward zero by offset * delta / m_duration
		// per step, and the loop ends once the summed deltas reach m_duration. For example, an
		// offset of (0,200,0) with m_duration 0.5 and a delta of 0.025 removes 10 per step.
		float duration = 0f;

		m_tween1.localPosition = m_position1;
		m_tween2.localPosition = m_position2;

		do {
			yield return new WaitForSeconds (0.025f);
			float delta = Time.deltaTime;
			duration += delta;
			m_tween1.localPosition -= m_position1 * delta / m_duration;
			m_tween2.localPosition -= m_position2 * delta / m_duration;
		} while(duration < m_duration);

		m_tween1.localPosition = Vector3.zero;
		m_tween2.localPosition = Vector3.zero;
	}
	

	// Update is called once per frame
	void Update () {
		// Example: 3.2 s after Init this gives ceil(6.8) = 7. At 10.5 s it gives ceil(-0.5) = 0,
		// and it first reaches -1 at 11 s.
		int interval = Mathf.CeilToInt(10f - (Time.realtimeSinceStartup - m_time));
		// Any value of -1 or below triggers the leave once; until then the label shows the count,
		// including 0.
		if (interval <= -1)
		{
			// Disabling first keeps Update from sending the leave request again on the next frame.
			enabled = false;
			LeaveOnClick();
		}
		else 
		{
			m_text.text = interval.ToString ();
		}
	}

	// 离开
	public void LeaveOnClick() {
		// Sends the pre-leave request, closes this panel, then picks the unload lifecycle from the
		// result type; a type other than Normal or Team gets no unload step.
		c2gs_pre_leave_copy_map leave = new c2gs_pre_leave_copy_map ();
		SingleInstance.SingleInstance<MapServer>.instance.Send (leave, GameCode.cmd_c2gs_pre_leave_copy_map);

		// 关闭结算面板
		SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIPurgatoryFail> (PanelShowStyle.Nomal);

		// 卸载地图
		switch (SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.resultType)
		{
		case Purgatory_Type.Normal:
			SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.SetMapLifecycle(MapLifecycle_Type.NoramlUnLoading);
			break;
		case Purgatory_Type.Team:
			SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.SetMapLifecycle(MapLifecycle_Type.TeamUnLoading);
			break;
		}
	}
	// 复活
	public void ReliveOnClick() {
		// Relive order: a positive count for 46000000 sends recover_type 2; otherwise enough gold
		// sends recover_type 3; otherwise only a notice appears and no request is sent.
		if (Helpers.GetPileNumber (46000000) > 0) {
			SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIPurgatoryFail> (PanelShowStyle.Nomal);
			c2gs_recover_life recover = new c2gs_recover_life ();
			recover.recover_type = 2;
			SingleInstance.SingleInstance<MapServer>.instance.Send (recover, GameCode.cmd_c2gs_recover_life);
		} else {
            if (Helpers.playerData.m_gold < Helpers.globalVariable.m_recoverLifeGold)
            {
                // m_jumpUI chooses between a plain notice and a two-button hint whose second
                // button opens recharge with this panel's type name before closing the hint.
                if (Helpers.globalVariable.m_jumpUI != 1)
                {
                    UIHelper.ShowNoGoldNotJump(false, Helpers.Language(100032));
                }
                else
                {
                    SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.Gold_Not_Enough, Helpers.Language(100032), Helpers.Language(70002), () => {
                        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    }, Helpers.Language(70001), () => {
                        SingleInstance<Helpers>.instance.OpenRecharge(typeof(UIPurgatoryFail).ToString());
                        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    });
                }
            }
            else
            {
                SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIPurgatoryFail>(PanelShowStyle.Nomal);
                c2gs_recover_life recover = new c2gs_recover_life();
                recover.recover_type = 3;
                SingleInstance.SingleInstance<MapServer>.instance.Send(recover, GameCode.cmd_c2gs_recover_life);
            }

		}
	}
}
