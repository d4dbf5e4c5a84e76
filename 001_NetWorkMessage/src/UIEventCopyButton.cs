/*
 * Tab button for type 3 copy maps. Clicking it broadcasts CopyMap_Refresh with type 3, and each
 * listening tab, this one included, updates its highlight in Ref. When the refresh is for type 3,
 * this tab marks itself selected and passes only maps with a non-empty day string to its list.
 */
using System.Collections.Generic;
using UnityEngine;
using SingleInstance;

public class UIEventCopyButton : MonoBehaviour {
	[SerializeField]
	GameObject m_daily;
	[SerializeField]
	GameObject m_dailyNot;
	[SerializeField]
	CopyList m_list;
	[SerializeField]
	PrerogativeClo m_clo;
	[SerializeField]
	PrerogativeButton m_preBtn;
	public UILabel m_label;
	public UISprite m_sprite;
	
	void Awake()
	{
		// Starts with the unselected sprite and a white label until a refresh selects it.
		m_sprite.spriteName = "1button_mingcheng2";
		m_sprite.MakePixelPerfect();
		m_label.color = new Color(1,1,1);
        UIEventManager.instance.AddEvent<List<CopyMap>, short, int>(UIEventEnum.CopyMap_Refresh, Ref);
	}
	
	void OnDestroy()
	{
        UIEventManager.instance.RemoveEvent<List<CopyMap>, short, int>(UIEventEnum.CopyMap_Refresh, Ref);
	}
	
	public void Click () {
		m_clo.HidePanel();
		m_preBtn.ResetBtnState();
		UIEventManager.instance.OnEvent<List<CopyMap>,short, int>(UIEventEnum.CopyMap_Refresh, CopyMapManager.instance.GetList(3), 3, UICopy.m_rowIndex);
		m_sprite.spriteName = "1button_mingcheng1";
		m_sprite.MakePixelPerfect();
		SingleInstance.Helpers.Instance.SetLableAttribute(m_label, LabelStyle.TopTabUnSelect, 0);
	}
	
    public void Ref(List<CopyMap> list, short index, int rowIndex)
    {
		// Any other tab index turns this tab off and swaps m_daily for m_dailyNot.
		if(index != 3)
		{
			m_daily.SetActive(false);
			m_dailyNot.SetActive(true);
			m_sprite.spriteName = "1button_mingcheng2";
			m_sprite.MakePixelPerfect();
			SingleInstance.Helpers.Instance.SetLableAttribute(m_label, LabelStyle.TopTabUnSelect, 0);
		}else{
			m_daily.SetActive(true);
			m_dailyNot.SetActive(false);
			m_sprite.spriteName = "1button_mingcheng1";
			m_sprite.MakePixelPerfect();
			SingleInstance.Helpers.Instance.SetLableAttribute(m_label, LabelStyle.TopTabSelect, 0);
			List<CopyMap> dailyList = new List<CopyMap>();
			// Maps whose m_days is null or empty are dropped. A type-3 list of five maps where two
			// lack days therefore shows three.
			foreach(var item in list)
			{
				if(!string.IsNullOrEmpty(item.m_info.m_days))
					dailyList.Add(item);
			}
			m_list.Ref(dailyList,rowIndex);
		}
    }
}
