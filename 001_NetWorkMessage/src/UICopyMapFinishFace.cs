/*
 * Fills the end-of-copy result panel each time it is enabled, taking one of two paths. On
 * FightLand maps it reads the newest arena challenge for win or loss, shows the arena rewards,
 * centres the confirm button and hides the other button. On other maps it shows the copy manager's
 * rewards in up to four slots and always plays the win effect. Click hides both effects; on
 * FightLand it then asks the server to leave, and elsewhere it just hides the panel.
 */
using UnityEngine;
using SingleInstance;
using CommonEnum;

public class UICopyMapFinishFace : MonoBehaviour{
	[SerializeField]
	UILabel[] m_itemNumber;
	[SerializeField]
	UISprite[] m_item;
	[SerializeField]
	UISprite[] m_qua;
	[SerializeField]
	GameObject[] m_go;
	[SerializeField]
	UIGrid m_grid;
	[SerializeField]
	UILabel title1;
	[SerializeField]
	UILabel title2;
	[SerializeField]
	UILabel addLabel;
	[SerializeField]
	GameObject winEffect;
	[SerializeField]
	GameObject loseEffect;
	[SerializeField]
	GameObject SureBtn;
	[SerializeField]
	GameObject LevelBtn;

	/// <summary>
	/// The confirm button sits on the left when the second button is visible, and is centred when
	/// that button is hidden on FightLand.
	/// </summary>
	private Vector3 SuerBtnLeftV = new Vector3(-215, -204, 0);
	private Vector3 SuerBtnCenterV = new Vector3(-7, -204, 0);
	public void OnEnable()
	{
		if(SceneHelper.s_currentMapType == Map_Type.FightLand)
		{
			SureBtn.transform.localPosition = SuerBtnCenterV;
			LevelBtn.SetActive(false);
			title1.text = Helpers.Instance.GetLanguageString(950059);
			title2.text = Helpers.Instance.GetLanguageString(950060);
			// Uses the last challenge message, so the list must hold at least one entry.
			Challenge_Msg arenaMsg=UArenaData.Instance.Challenge_Msgs[UArenaData.Instance.Challenge_Msgs.Count-1];
			if (arenaMsg.m_win>0)
			{
				winEffect.SetActive(true);
				// The win result is stored in m_currentValue, and Click clears it again when
				// leaving.
				UArenaData.Instance.m_currentValue=true;
				AudioPlayHelper.PlaySFX(3401);
			}
			else
			{
				loseEffect.SetActive(true);
				UArenaData.Instance.m_currentValue = false;
				AudioPlayHelper.PlaySFX(3402);
			}
			
			UIEventManager.instance.OnEvent(UIEventEnum.CopyMap_RefreshNumber);
			int num=0;
			// Rewards fill slots from 0 in the dictionary's enumeration order, and only four slots
			// exist.
			foreach (var item in UArenaData.Instance.MsgReward.Keys)
			{
				m_go[num].SetActive(true);
				m_itemNumber[num].text = "X" + UArenaData.Instance.MsgReward[item]; 
				m_item[num].gameObject.SetActive(true);
				m_item[num].spriteName = SingleInstance.ItemDefManager.instance.GetDataByID(item).m_bagicon;
				m_qua[num].spriteName = SingleInstance.Helpers.instance.GetQualityIconName(SingleInstance.ItemDefManager.instance.GetDataByID(item).m_quality);
				num++;
			}
			// Slots from the reward count up to index 3 are cleared, so nothing from an earlier
			// showing stays visible.
			for (int i = num; i < 4; i++)
			{
				m_itemNumber [i].text =string.Empty ;
				m_item[i].gameObject.SetActive(false);
				m_go[i].SetActive(false);
			}
			m_grid.Reposition();
			return;
		}
			
		title1.text = Helpers.Instance.GetLanguageString(70313);
		title2.text = Helpers.Instance.GetLanguageString(70314);
		SureBtn.transform.localPosition = SuerBtnLeftV;
		LevelBtn.SetActive(true);
		for(int i = 0; i < 4; i++)
		{
			// An index past m_rewardType or a reward type of 0 marks an empty slot. m_rewardNumber
			// is read at the same index.
			if(i < SingleInstance.CopyMapManager.instance.m_rewardType.Length && SingleInstance.CopyMapManager.instance.m_rewardType[i] != 0)
			{
				m_go[i].SetActive(true);
				m_itemNumber[i].text = "X" + SingleInstance.CopyMapManager.instance.m_rewardNumber[i];
				m_item[i].gameObject.SetActive(true);
				ItemDef itemDef =SingleInstance.ItemDefManager.instance.GetDataByID( SingleInstance.CopyMapManager.instance.m_rewardType[i]);
				m_item[i].spriteName = itemDef.m_bagicon;
				m_qua[i].spriteName = SingleInstance.Helpers.instance.GetQualityIconName(itemDef.m_quality);
			} else {
				m_itemNumber[i].text = string.Empty;
				m_item[i].gameObject.SetActive(false);
				m_go[i].SetActive(false);
			}
		}
		winEffect.SetActive(true);
		AudioPlayHelper.PlaySFX(3401);
	}
	

	public void Click()
	{
		winEffect.SetActive(false);
		loseEffect.SetActive(false);
		// On FightLand the panel is not hidden here; only the leave request is sent.
		if(SceneHelper.s_currentMapType==Map_Type.FightLand)
		{
			ProtoNetWorkMessage.c2gs_pre_leave_copy_map send = new ProtoNetWorkMessage.c2gs_pre_leave_copy_map();
			SingleInstance.MapServer.instance.Send(send,ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_leave_copy_map);
			UArenaData.Instance.m_currentValue=false;
			return;
		}else{
			gameObject.SetActive(false);
		}
	}
}
