/*
 * Draws one skill entry and keeps it in step with skill events. SetNode renders icon, name, level,
 * progress, lock state and the upgrade hint, and stores the skill in m_info. CloseSelete,
 * RefreshSkill and RefreshSkillInfo read m_info, so SetNode must run before those events arrive.
 * The background sprite marks the state: yizu1 for selected, yizu3 for learned and yizu2 for not
 * learned. Clicking raises Skill_Selete, which every node receives so the others drop back to
 * their normal background.
 */
using System.Collections;
using System.Collections.Generic;

using System;

public class UISkillNode : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField]
    private UISprite m_icon;

    [UnityEngine.SerializeField]
    private UISprite m_lock;

    [UnityEngine.SerializeField]
    private UILabel m_lv;

    [UnityEngine.SerializeField]
    private UILabel m_name;

    [UnityEngine.SerializeField]
    private UISprite m_iconBack;

    [UnityEngine.SerializeField]
    private UILabel m_per;

    [UnityEngine.SerializeField]
    private UISlider m_preSprite;

    [UnityEngine.SerializeField]
    private UISprite m_kuang;

    [UnityEngine.SerializeField]
    private UILabel m_message;

    [UnityEngine.SerializeField]
    private UISprite m_up;

    [UnityEngine.SerializeField]
    private UnityEngine.GameObject m_moviePlay;
    /// <summary>
    /// The skill last passed to SetNode.
    /// </summary>
    private Skill m_info;
    // Use this for initialization

	void Start ()
	{
		// add event listener
		UIEventListener.Get(this.gameObject).onClick = new UIEventListener.VoidDelegate(OnSelete);
		
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<Skill>(UIEventEnum.Skill_Selete, CloseSelete);
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<Skill>(UIEventEnum.Refresh_Skill, RefreshSkill);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Refresh_SkillInfo, RefreshSkillInfo);

        UIEventListener.Get(m_moviePlay).onClick += MoviePlayCallBack;
    }



	void OnDestroy()
	{
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<Skill>(UIEventEnum.Skill_Selete, CloseSelete);
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<Skill>(UIEventEnum.Refresh_Skill, RefreshSkill);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Refresh_SkillInfo, RefreshSkillInfo);

        UIEventListener.Get(m_moviePlay).onClick -= MoviePlayCallBack;
    }

	public void SetNode(Skill skill)
	{
		SkillDef skillDef = skill.GetInfo();
		// init icon
		if (this.m_icon != null)
		{
			
			this.m_icon.spriteName = skillDef.m_icon;
			this.m_icon.GetComponent<SkillMask>().Set();
		}
		m_name.text = Helpers.Language(skillDef.m_nameID);

		m_icon.spriteName = skillDef.m_icon;

		// Learned skills are checked against the level-up cost and unlearned ones against the
		// study cost. Later checks can only turn the hint off.
		bool upSkill = skill.IsLearn() ? CanLearn(skillDef.m_level_up) : CanLearn(skillDef.m_study_cost);


		if(skillDef.m_study_level > SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_level)
		{
			upSkill = false;
		}

		if(skill.IsLearn())
		{
			// For a learned skill, the hint needs exp exactly equal to proficiency, CanLevelUp
			// true and m_limit_level no higher than the player's level.
			if(skill.exp != skillDef.m_proficiency)
			{
				upSkill = false;
			}
            else
            {
                if(!skill.CanLevelUp())
                {
                    upSkill = false;
                }

                else if(skill.GetInfo().m_limit_level > SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_level)
                {
                    upSkill = false;
                }
            }
		}
		
		this.m_up.gameObject.SetActive(upSkill);

		if (skill.IsLearn())
		{
			m_lock.gameObject.SetActive(false);
			m_lv.text = "LV." + skillDef.m_level.ToString();
			if (this.m_icon != null)
				this.m_icon.color = UnityEngine.Color.white;
			// Example: exp 30 and proficiency 120 give per 0.25, a slider value of 0.75 and the
			// text "30/120". With proficiency 0 the float division gives infinity or NaN rather
			// than throwing, and that branch never uses it.
			float per = skill.exp * 1f / skillDef.m_proficiency;
			if(skillDef.m_proficiency == 0)
			{
				this.m_preSprite.gameObject.SetActive(false);
				this.m_kuang.gameObject.SetActive(false);
				this.m_per.text = string.Empty;
			}
			else
			{
				this.m_preSprite.gameObject.SetActive(true);
				this.m_kuang.gameObject.SetActive(true);
				this.m_preSprite.value = 1 - per;
				this.m_per.text = skill.exp.ToString() + "/" + skillDef.m_proficiency.ToString();
			}
			

			this.m_message.text = string.Empty;
			this.m_iconBack.spriteName = "1fra_yizu3";
		}
		else
		{
			this.m_preSprite.gameObject.SetActive(false);
			this.m_kuang.gameObject.SetActive(false);
			m_lock.gameObject.SetActive(true);
			if (m_icon != null)
				m_icon.color = UnityEngine.Color.gray;
			m_lv.text = "LV.0";
			this.m_per.text = string.Empty;
			// Formats language entry 60093 with the study level, shown red when it is above the
			// MainCharacter level and green otherwise.
			string message = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(60093);
			string level = skillDef.m_study_level.ToString();
			if (skillDef.m_study_level > SingleInstance.MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_level)
			{
				level = string.Format("[ff0000]{0}[-]", level);
			}
			else
			{
				level = string.Format("[00ff00]{0}[-]", level);
			}
			this.m_message.text = string.Format(message, level);
			this.m_iconBack.spriteName = "1fra_yizu2";
		}

		m_info = skill;

        // The movie button is shown only for skills that are not passive.
        if (m_info != null && !m_info.IsPassivitySkill())
        {
            m_moviePlay.SetActive(true);
        }
        else
        {
            m_moviePlay.SetActive(false);
        }
    }

	public void OnSelete(UnityEngine.GameObject go)
	{
		// Raised before the background is set, so this node's own CloseSelete cannot leave it in
		// its unselected look.
		SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<Skill>(UIEventEnum.Skill_Selete, m_info);
		this.m_iconBack.spriteName = "1fra_yizu1";
		StartCoroutine(WaiteEndFreamSetData());
	}

	/// <summary>
	/// Sets the selected sprite again at the end of the frame, so it holds after every Skill_Selete
	/// handler has run.
	/// </summary>
	IEnumerator WaiteEndFreamSetData()
	{
		yield return new UnityEngine.WaitForEndOfFrame();
		this.m_iconBack.spriteName = "1fra_yizu1";
	}

	void CloseSelete(Skill skill)
	{
		// Puts back the learned or unlearned background for whichever skill was selected, this one
		// included.
		if (m_info.IsLearn())
		{
			this.m_iconBack.spriteName = "1fra_yizu3";
		}
		else
		{
			this.m_iconBack.spriteName = "1fra_yizu2";
		}
	}

	void RefreshSkill(Skill skill)
	{
		// Matches ids with the last digit dropped. For example, 10523 and 10524 both give 1052, so
		// this node takes the new skill; otherwise it redraws its own.
		if (m_info.GetInfo().m_id / 10 == skill.GetInfo().m_id / 10)
		{
			SetNode(skill);
		}
		else
		{
			SetNode(m_info);
		}
	}

    void RefreshSkillInfo()
    {
        SetNode(m_info);
    }

    /// <summary>
    /// Expects exactly two entries in the form "type,id,count;type,id,count". Any other entry count
    /// returns false, and fewer than three fields in an entry throws. Type 3 compares count with
    /// the bound coin. Type 7 compares it with the number of item id in the package. Other types
    /// pass. For example, "3,0,500;7,1001,2" passes only with at least 500 bound coin and 2 of item
    /// 1001.
    /// </summary>
    bool CanLearn(string up)
	{
        string[] cost = up.Split(';');
        bool canNext = true;
        if (cost.Length != 2)
        {
            canNext = false;
        }
        else
        {
            for (int i = 0; i < 2; i++)
            {
                string temp = cost[i];
				string[] c = temp.Split(',');
                int type = int.Parse(c[0]);
                int needID = int.Parse(c[1]);
                int num = int.Parse(c[2]);

				string text = string.Empty;
                switch(type)
                {
                    case 3:
                        int bindCoin = SingleInstance.
                            SingleInstance<GameGlobalData>.instance.
                            playerData.m_bindCoin;
						string coin = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(40007);
						text = "[2b251d]" + coin + "[-]";
                        if (bindCoin < num)
                        {
                            canNext = false;
							text += "[FF0000] X" + num.ToString();
						}
						else
						{
							text += "[2b251d] X" + num.ToString();
						}
                        break;
                        case 7:
                        int numL = SingleInstance.
                            SingleInstance<GameGlobalData>.instance.
							playerData.m_items.GetPackageIDItemNum(needID);
                        ItemDef item = SingleInstance.SingleInstance<ItemDefManager>.instance.GetDataByID(needID);
                        if(numL < num)
                        {
							
							text = "[FF0000]" + Helpers.Language(item.m_item_name) + " *" + num.ToString();
							canNext = false;
						}
						else
						{
							text = "[2b251d]" + Helpers.Language(item.m_item_name) + " *" + num.ToString();
						}
                        break;
                    default:
                        
                        break;
                }
                
            }
        }
		return canNext;
	}

    void MoviePlayCallBack(UnityEngine.GameObject sender)
    {
        // Raises SkillMovie_Show with the skill's movie name, and only when a skill and its
        // definition are present.
        if(m_info != null && m_info.GetInfo() != null)
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.SkillMovie_Show
            , m_info.GetInfo().m_skillmovie);
    }
}
