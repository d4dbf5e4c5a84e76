/*
 * A Unity panel for guild donations: on enable it loads the guild-level and VIP definitions, fills
 * the donation nodes from the donation table, and shows the remaining donations as the VIP
 * allowance minus the guild's current count. Give1, Give2 and Give3 each send a devote request
 * with their own type, or show a hint once the allowance is used up. When Guild_Close_Give fires,
 * Refresh redraws the count and hides the panel at the limit.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoNetWorkMessage;

public class UIDonation : MonoBehaviour {
	[SerializeField]
	UIDonationNode[] m_node;
	[SerializeField]
	UILabel m_text;
	private LeagueDef def;
	/// <summary>
	/// Set in OnEnable and read by Refresh and the Give methods for the allowance.
	/// </summary>
	VipDef m_def;

	void Awake() {
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent (UIEventEnum.Guild_Close_Give, Refresh);
	}

	void OnDestroy() {
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent (UIEventEnum.Guild_Close_Give, Refresh);
	}

	void OnEnable(){
		def = SingleInstance.SingleInstance<LeagueDefManager>.instance.GetDataByID (SingleInstance.SingleInstance<GuildInfo>.instance.m_level);
		// The VIP entry is initialised for the player's level before GetInfo reads its definition.
		SingleInstance.SingleInstance<VIPHelper>.instance.Datas[Helpers.playerData.VipLevel].Init(Helpers.playerData.VipLevel);
		m_def = SingleInstance.SingleInstance<VIPHelper>.instance.Datas [Helpers.playerData.VipLevel].GetInfo ();


		List<DonationDef> list = new List<DonationDef> (SingleInstance.SingleInstance<DonationDefManager>.instance.data.Values);
		// Only as many nodes as both the array and the table allow are filled; for example, 3
		// nodes and 5 definitions fill 3.
		int length = m_node.Length <= list.Count ? m_node.Length : list.Count;
		for (int i = 0; i < length; i++) {
			m_node [i].SetData (list [i]);
		}
		string str = Helpers.Language (600041);
		// With an allowance of 5 and 2 already given, the label shows 3.
		m_text.text = string.Format (str, m_def.m_devote_times - SingleInstance.SingleInstance<GuildInfo>.instance.m_devote);
	}

	void Refresh(){
		string str = Helpers.Language (600041);
		m_text.text = string.Format (str, m_def.m_devote_times - SingleInstance.SingleInstance<GuildInfo>.instance.m_devote);
		// This uses the same limit test as the Give methods, so the panel closes when no donation
		// is left.
		if (SingleInstance.SingleInstance<GuildInfo>.instance.m_devote >= m_def.m_devote_times) {
			Close ();
		}
	}

	public void Close(){
		gameObject.SetActive (false);
	}

	public void Give1(){
		if (SingleInstance.SingleInstance<GuildInfo>.instance.m_devote >= m_def.m_devote_times) {
			UIHelper.ShowHintOnlyOK (SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(70157));
		}else{
			c2gs_devote_league pro = new c2gs_devote_league ();
			// Only the type value differs among the three Give methods.
			pro.type = 1;
			SingleInstance.SingleInstance<MapServer>.instance.Send (pro,GameCode.cmd_c2gs_devote_league);
		}
	}

	public void Give2(){
		if (SingleInstance.SingleInstance<GuildInfo>.instance.m_devote >= m_def.m_devote_times) {
			UIHelper.ShowHintOnlyOK (SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(70157));
		}else{
			c2gs_devote_league pro = new c2gs_devote_league ();
			pro.type = 2;
			SingleInstance.SingleInstance<MapServer>.instance.Send (pro,GameCode.cmd_c2gs_devote_league);
		}
	}

	public void Give3(){
		if (SingleInstance.SingleInstance<GuildInfo>.instance.m_devote >= m_def.m_devote_times) {
			UIHelper.ShowHintOnlyOK (SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(70157));
		}else{
			c2gs_devote_league pro = new c2gs_devote_league ();
			pro.type = 3;
			SingleInstance.SingleInstance<MapServer>.instance.Send (pro,GameCode.cmd_c2gs_devote_league);
		}
	}
}
