/*
 * Mall tab button sending id 4 on click; like its sibling tabs, it drops back to the unselected
 * sprite and label style whenever any tab raises Mall_SeleteButtonClick.
 */
using UnityEngine;
using SingleInstance;

public class DrugButton : MonoBehaviour {

	public UILabel m_label;
	public UISprite m_bg;

	private void Awake(){
		SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.Mall_SeleteButtonClick, Reset);
	}
	
	private void OnDestroy(){
		SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.Mall_SeleteButtonClick, Reset);
	}

	void Reset(int i){
		m_bg.spriteName = "1button_mingcheng2";
		SingleInstance<Helpers>.instance.SetLableAttribute(m_label,LabelStyle.TopTabUnSelect);
	}
	
	public void Click(){
		// Broadcasting first lets this tab's own Reset clear it, and then the selected look is
		// applied.
		SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.Mall_SeleteButtonClick, 4);
		m_bg.spriteName = "1button_mingcheng1";
		SingleInstance<Helpers>.instance.SetLableAttribute(m_label,LabelStyle.TopTabSelect);
	}
}
