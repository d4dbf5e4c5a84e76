/*
 * Plays back sweep results, one entry every m_duration seconds. An init event starts
 * CoroutineInit, which slides a window of the most recent entries over the fixed Sweeps rows. Each
 * Sweeps row shows one entry's copy name and rewards, and hides itself on Reset.
 */
using SingleInstance;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PurgatorySweeps : MonoBehaviour 
{
	[SerializeField] private UILabel m_label;				// 扫荡完成文本
	[Range(0.1f, 10f)] [SerializeField] private float m_duration;					// 每次扫荡持续时间
	[SerializeField] private Sweeps[] m_sweeps;				// 单次扫荡物品列表
	
	void Awake()
	{
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent (UIEventEnum.PurgatorySweepsInit, Init);
	}

	// Use this for initialization
	void Start () 
	{
		m_label.text = Helpers.Language (400024);
	}
	
	void OnDestroy()
	{
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent (UIEventEnum.PurgatorySweepsInit, Init);
	}

	private void Init()
	{
		StartCoroutine ("CoroutineInit");
	}

	private IEnumerator CoroutineInit()
	{
		List<EndlessPurgatoryData> sweeps = SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.sweeps;
		List<EndlessPurgatoryData> list = new List<EndlessPurgatoryData> ();
		for (int i = 0; i < sweeps.Count; i++) 
		{
			list.Add(sweeps[i]);
			// The window holds at most m_sweeps.Length entries: with 3 rows, adding the 4th entry
			// drops the 1st, so the rows show entries 2 to 4.
			if(list.Count > m_sweeps.Length) {
				list.RemoveAt(0);
			}

			for(int k = 0; k < m_sweeps.Length; k++) {
				if(k < list.Count) {
					m_sweeps[k].Init(list[k]);
				} else {
					m_sweeps[k].Reset();
				}
			}

			yield return new WaitForSeconds (m_duration);
		}
	}

	public void ButtonOnClick() {
		SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIPurgatorySweeps> (PanelShowStyle.Nomal);
	}
}

public class Sweeps : MonoBehaviour {
	[SerializeField] private UILabel m_label;		// 副本名称
	[SerializeField] private UILabel m_text;		// 怪物物品描述
	[SerializeField] private UIGrid m_grid;			// 布局
	[SerializeField] private Prop[] m_prop;			// 物品

	void Start() {
		m_text.text = Helpers.Language (400026);
	}

	public void Init(EndlessPurgatoryData data) {
		m_label.text = Helpers.Language (data.copy.m_name);
		// Reward slots past data.prop.Count are reset. The row is shown only after it is filled,
		// then the grid repositions the visible slots.
		for (int i = 0; i < m_prop.Length; i++) {
			if(i < data.prop.Count) {
				m_prop[i].Set(data.prop[i]);
			} else {
				m_prop[i].Reset();
			}
		}

		gameObject.SetActive (true);
		m_grid.Reposition ();
	}

	public void Reset() {
		gameObject.SetActive (false);
	}
}
