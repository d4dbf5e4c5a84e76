/*
 * Tab button for type 2 copy maps. It works like the type 3 tab but does not filter the list.
 * Click broadcasts CopyMap_Refresh with type 2, and Ref, run on every refresh, highlights this tab
 * only for type 2 and then passes the whole list to m_list.
 */
using System.Collections.Generic;
using UnityEngine;
using SingleInstance;
using CommonEnum;
using Engine.Utility;

public class UIMultiCopyButton : MonoBehaviour {
	public UILabel m_label;
	public UISprite m_sprite;
	[SerializeField]
	CopyList m_list;
	[SerializeField]
	PrerogativeClo m_clo;
	[SerializeField]
	PrerogativeButton m_preBtn;
	
	void Awake()
	{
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
		// The row index comes from the static UICopy.m_rowIndex and is passed unchanged to
		// m_list.Ref.
		UIEventManager.instance.OnEvent<List<CopyMap>,short, int>(UIEventEnum.CopyMap_Refresh, CopyMapManager.instance.GetList(2), 2, UICopy.m_rowIndex);
		m_sprite.spriteName = "1button_mingcheng1";
		m_sprite.MakePixelPerfect();
		Helpers.Instance.SetLableAttribute(m_label, LabelStyle.TopTabUnSelect, 0);
	}

	public void Ref(List<CopyMap> list, short index, int rowIndex)
	{
        // Another tab's refresh only resets this tab's look and leaves m_list untouched.
        if (index != 2)
        {
			m_sprite.spriteName = "1button_mingcheng2";
			m_sprite.MakePixelPerfect();
			Helpers.Instance.SetLableAttribute(m_label, LabelStyle.TopTabUnSelect, 0);
			return;
        }else{
			m_sprite.spriteName = "1button_mingcheng1";
			m_sprite.MakePixelPerfect();
			Helpers.Instance.SetLableAttribute(m_label, LabelStyle.TopTabSelect, 0);
            m_list.Ref(list,rowIndex);
		}
	}
}
