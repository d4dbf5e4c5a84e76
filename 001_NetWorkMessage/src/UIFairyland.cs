/*
 * Shows the time left in a timed copy map, in whole minutes, and lets the player ask to leave. The
 * remaining seconds come from FairylandInit on CopyMap_RefreshTime or from SetTime. CountDown runs
 * every 60 seconds from OnEnable, displays the value, then subtracts 60. At 60 seconds or less it
 * posts a warning, and on maps of type 5 it passes the time to DreamlandManager.
 */
using UnityEngine;
using SingleInstance;


public class UIFairyland : MonoBehaviour {
	[SerializeField]
	UILabel m_countDown;
	[SerializeField]
	GameObject m_leave;
	/// <summary>
	/// Static handle, set in OnEnable to the most recently enabled panel and never cleared here.
	/// </summary>
	public static UIFairyland instance;
	float m_time = 0;
	float t = 0;
    /// <summary>
    /// Map ID captured by FairylandInit. CountDown looks up its definition on every tick, so it
    /// must name a known map.
    /// </summary>
    int m_Id;
	void Awake()
	{
        SingleInstance.UIEventManager.instance.AddEvent(UIEventEnum.CopyMap_RefreshTime, FairylandInit);
	}
	// Shown again for the next entry, the tick starts over at once from that entry's time.
	void OnEnable()
	{
		instance = this;
		UIEventListener.Get(m_leave).onClick=Leave;
		
		CancelInvoke("CountDown");
		InvokeRepeating("CountDown",0,60);
	}

	void OnDestroy()
	{
        SingleInstance.UIEventManager.instance.RemoveEvent(UIEventEnum.CopyMap_RefreshTime, FairylandInit);
	}
	
	void Leave(GameObject obj)
	{
		string text = LanguageManager.instance.GetValueById(70311);
		UIManager.Instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.DeleteBtn, text, LanguageManager.instance.GetValueById(70002),()=>{
			UIManager.Instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
		},LanguageManager.instance.GetValueById(70001),()=>{
			// Only the confirm callback sends the leave request; cancelling just closes the hint.
			ProtoNetWorkMessage.c2gs_pre_leave_copy_map send = new ProtoNetWorkMessage.c2gs_pre_leave_copy_map();
			SingleInstance.MapServer.instance.Send(send,ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_leave_copy_map);
			UIManager.Instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
		});
	}
	
	void FairylandInit()
	{
		m_time = GameGlobalData.Instance.copyData.m_fairyTime;
        m_Id = GameGlobalData.Instance.mapData.m_mapID;
	}
	
	public void SetTime(float time)
	{
		m_time = time;
		CountDown();
	}
	
	void CountDown()
	{
		if(m_time<0f)
			m_time=0f;
        string text = LanguageManager.instance.GetValueById(30053);
		// Minutes are truncated, so 119 seconds shows 1.
		text = string.Format(text, (int)(m_time / 60));
		m_countDown.text=text;
		if (m_time <= 60)
			ShowHint();
		if (MapDefManager.instance.GetDataByID(m_Id).m_type == 5) //梦境岛
		{
			DreamlandManager.instance.Time = m_time;
			// Vouchers are used on ticks strictly between 300 and 360 or between 600 and 660
			// seconds. With 60-second steps, at most one tick lands in each window.
			if (((m_time < 360f) && (m_time > 300f)) || ((m_time < 660f) && (m_time > 600f)))
				DreamlandManager.instance.UseDreamVoucher(m_time);
		}
		// The decrement comes after the display, so SetTime(600) shows 10 and leaves 540 for the
		// next tick.
		m_time -= 60;
	}
	
	void ShowHint()
	{
        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, LanguageManager.instance.GetValueById(70331));
	}
}
