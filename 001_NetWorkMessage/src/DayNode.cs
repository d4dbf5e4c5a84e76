/*
 * Shows mall items in a fixed set of nodes and counts down to a deadline read from
 * MallManager.m_time as seconds after the Unix epoch.
 */
using UnityEngine;
using System;
using SingleInstance;

public class DayNode : MonoBehaviour {
	[SerializeField]private UIMallNode[] m_nodes;
	[SerializeField]private UILabel		m_label;
	DateTime m_dt;
	private void Awake(){
		m_dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
		// Seconds are multiplied by 10,000,000 because each TimeSpan tick is 100 nanoseconds.
		m_dt = m_dt.Add(new TimeSpan(SingleInstance<MallManager>.instance.m_time * 10000000));
	}
	public void SetMallData(MallData[] datas){
		for (int i = 0,max = m_nodes.Length;i<max;i++) {
			// With 4 nodes and 2 entries, nodes 0 and 1 are filled and shown and nodes 2 and 3 are
			// hidden.
			if(i<datas.Length){
				m_nodes[i].SetMallData(datas[i]);
				m_nodes[i].gameObject.SetActive(true);
			}else{
				m_nodes[i].gameObject.SetActive(false);
			}
		}
	}
	
	void Update () {
		DateTime dt = m_dt.ToUniversalTime();
		long lefttime = dt.Ticks - DateTime.Now.ToUniversalTime().Ticks;
		// At or past the deadline the label keeps its last text.
		if(lefttime>0){
			TimeSpan t = new TimeSpan(lefttime);
			string format = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(70135);
			m_label.text = string.Format(format,t.Days,t.Hours,t.Minutes);	
		}
	}
}
