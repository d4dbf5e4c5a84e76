/*
 * Singleton that picks focus targets around the main character on the current map. Check(mapId)
 * loads the map's FocusDatas and has to run before GetFocusList or ChangeBtnState, since both read
 * m_data. GetFocusList gathers nearby monsters and players into a reused dictionary and orders
 * them by their stored float, smallest first. ChangeBtnState decides whether the change-focus
 * button shows, based on the configured target monsters and the show range.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UICommon;
using SingleInstance;
using Scene;

public class FocusManager : SingleInstance<FocusManager> {


	private List<MessageCharacterController> m_FocusList;
    private Dictionary<MessageCharacterController, float> m_FocusDic;
    public MessageCharacterController m_seleteChatacterLast;
    /// <summary>
    /// 改变焦点的按钮是否显示
    /// </summary>
    public bool m_btnShow ;

    /// <summary>
    /// 主角
    /// </summary>
    public MainCharacterController m_mainRole;

	private FocusDatas m_data;

	/// <summary>
	/// Scratch dictionary filled by the monster and player managers and cleared at the start of
	/// each GetFocusList.
	/// </summary>
	private Dictionary<MessageCharacterController,float> dic = new Dictionary<MessageCharacterController, float>();

	public List<MessageCharacterController> focusList{
		get{ 
			return m_FocusList;
		
		}
	}

	/// <summary>
	/// The main character may not exist yet when the singleton is built, so Check and GetFocusList
	/// look it up again while m_mainRole is null.
	/// </summary>
	public FocusManager()
    {
        if (MonoSingleInstanceNoCreate<MainCharacter>.GetInstance() != null && MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control != null)
        {
            m_mainRole = MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control;
        }
	}

	public FocusDatas data{
		get{ return m_data;}
		set{ m_data = value;}
	}

	public void Check(int mapId){
		if(SingleInstance<FocusManager>.instance.m_mainRole == null && MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control != null)
        {
            SingleInstance<FocusManager>.instance.m_mainRole = MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control;
        }
        m_data = new FocusDatas(mapId);
    }

    /// <summary>
    /// 排序获取焦点
    /// </summary>
    public void GetFocusList()
    {
        dic.Clear();

        if (m_mainRole == null && MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control != null)
        {
            m_mainRole = MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control;
        }

        if(m_mainRole != null)
        {
            MonsterManager.instance.GetNearList(ref dic, m_mainRole.transform.localPosition, m_data.focusArea);
            PlayerManager.instance.GetNearList(ref dic, m_mainRole.transform.localPosition, m_data.focusArea);

            // Orders by the float each manager stored for a character, smallest first; OrderBy
            // keeps the original order for equal values.
            List<KeyValuePair<MessageCharacterController, float>> mlist = (from pair in dic orderby pair.Value ascending select pair).ToList<KeyValuePair<MessageCharacterController, float>>();

            // A new list is built only when the main character is known; otherwise the previous
            // list, or null, is kept.
            m_FocusList = new List<MessageCharacterController>();

            foreach (var item in mlist)
            {
                m_FocusList.Add(item.Key);
            }
         }
    }

	public void ChangeBtnState(){
		// With no config the button is hidden, and with a config but no target IDs it is shown.
		// Otherwise the first listed target found in MonsterManager decides, and the button shows
		// only when that monster is closer than showArea.
		if(m_data.def == null){
			RightButton.SetChangeFocusBtnState(false);
		}else{
			if(m_data.def != null && m_data.focusIds.Count != 0){

				MonsterBase monster = null;
				for(int i = 0; i < m_data.focusIds.Count; i ++){
                    monster = MonsterManager.instance.Find(FindMonsterID(m_data.focusIds[i]));
					if(monster != null){
						break;
					}
				}
				if(monster != null){
					float distenced = Vector3.Distance(monster.m_transform.position,m_mainRole.transform.localPosition);
					RightButton.SetChangeFocusBtnState(distenced < m_data.showArea);
				}else{
					RightButton.SetChangeFocusBtnState(false);
				}

			}else{
				RightButton.SetChangeFocusBtnState(true);
			}
		}
	}
    
    /// <summary>
    /// Maps a config ID to the key of the first live monster with that ID, or 0 when none matches.
    /// </summary>
    public long FindMonsterID(int conId)
    {
        long target =0L;
        foreach (var mb in MonsterManager.instance.dic)
        {
            if (mb.Value.m_info.m_configID == conId)
            {
                target = mb.Key;
                break;
            }
        }
        return target;
    }

}
