/*
 * Normal/hard toggle for the selected copy. Each button raises CopyMap_Selete with the map stored
 * under infoId or infoId + 1, then highlights itself. The toggle resets to normal on Start and
 * whenever CopyMap_ModeSelete fires, and CopyMap_NoMode shows or hides it.
 */
using UnityEngine;
using SingleInstance;

public class UIModeSelect : MonoBehaviour {
	[SerializeField]
	UILabel m_hardBtnLab ;

	[SerializeField]
	UILabel m_normalBtnLab ;

	[SerializeField]
	GameObject m_hardSelet;

	[SerializeField]
	GameObject m_nomalSelet;

	void Awake()
	{
        // Unregistered only in OnDestroy, so hiding the object through ShowOrHide keeps this
        // listener active.
        UIEventManager.instance.AddEvent<bool>(UIEventEnum.CopyMap_NoMode, ShowOrHide);
	}

	void Start()
	{
        UIEventManager.instance.AddEvent(UIEventEnum.CopyMap_ModeSelete, NormalSelete);
		NormalSelete();
	}
	void OnDestroy()
	{
        UIEventManager.instance.RemoveEvent(UIEventEnum.CopyMap_ModeSelete, NormalSelete);
        UIEventManager.instance.RemoveEvent<bool>(UIEventEnum.CopyMap_NoMode, ShowOrHide);
	}
	
	void ShowOrHide( bool b )
	{
		gameObject.SetActive(b);
	}

	void HardSelete()
	{
		// Selected label colour is EE C9 66 and unselected is DE D1 BE, each byte divided by 255
		// for Unity's 0–1 range.
		m_hardBtnLab.color = new Color(0xEE/255f, 0xC9/255f, 0x66/255f);
		m_normalBtnLab.color = new Color(0xDE/255f, 0xD1/255f, 0xbe/255f);
		m_hardSelet.SetActive(true);
		m_nomalSelet.SetActive(false);
	}
	
	void NormalSelete()
	{
		m_normalBtnLab.color = new Color(0xEE/255f, 0xC9/255f, 0x66/255f);
		m_hardBtnLab.color = new Color(0xDE/255f, 0xD1/255f, 0xbe/255f);
		m_hardSelet.SetActive(false);
		m_nomalSelet.SetActive(true);
	}

	public void HardButtonOnClick()
	{
        // Hard mode is the entry one key above infoId. With infoId 1001, normal selects 1001 and
        // hard selects 1002.
        UIEventManager.instance.OnEvent<CopyMap>(UIEventEnum.CopyMap_Selete, CopyMapManager.instance.dic[CopyMapManager.instance.infoId + 1]);
		HardSelete();
	}
	
	public void NormalButtonOnClick()
	{
        UIEventManager.instance.OnEvent<CopyMap>(UIEventEnum.CopyMap_Selete, CopyMapManager.instance.dic[CopyMapManager.instance.infoId]);
        NormalSelete(); 
	}
}
