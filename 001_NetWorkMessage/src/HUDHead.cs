/*
 * Drives the floating head display above one character: name, faction text, title, camp icon, team
 * marker, enemy marker, HP bar with a trailing backing bar, NPC quest marker and floating damage
 * and heal numbers. SetName is the setup entry point and stores m_currentInfo, which most other
 * methods read, so it has to run before them. Start subscribes to three UIEventManager broadcasts
 * and OnDestroy removes them; the camp and league broadcasts only change the head of the local
 * player. FixedUpdate polls the FriendManager enemy list to toggle the enemy marker. The two
 * ShowHurt overloads refill the HP bar and animate the backing bar down through a TimeTaskManager
 * task.
 */
using System;
using UnityEngine;
using Common.ResMgr;
using Protocol;
using SingleInstance;


public class HUDHead : MonoBehaviour
{
    /// <summary>
    ///  NAME
    /// </summary>
    [SerializeField]
    UILabel m_name = null;

    /// <summary>
    /// 公会名称
    /// </summary>
    [SerializeField]
    UILabel m_facName = null;

    /// <summary>
    /// 称号图标
    /// </summary>
    [SerializeField]
    UISprite m_title = null;

    /// <summary>
    /// 称号文字
    /// </summary>
    [SerializeField]
    UILabel m_titleLabel = null;

    /// <summary>
    /// 阵营标志
    /// </summary>
    [SerializeField]
    UISprite m_campS = null;

    /// <summary>
    /// Floating text emitter used for damage, heal, critical, rebound and dodge numbers.
    /// </summary>
    [SerializeField]
    HUDText m_Behit = null;

    /// <summary>
    /// HP bar; fillAmount holds HP divided by max HP, from 0 to 1.
    /// </summary>
    [SerializeField]
    UISprite m_hp = null;

    /// <summary>
    /// Backing bar behind m_hp that shrinks toward m_hp over several ticks after each hit.
    /// </summary>
    [SerializeField]
    UISprite m_hpbed = null;

    /// <summary>
    /// NPC quest marker, driven by SetState.
    /// </summary>
    [SerializeField]
    UISprite m_State = null;

    /// <summary>
    /// Enemy marker; its visibility changes the team marker position computed in Exe.
    /// </summary>
    [SerializeField]
    GameObject m_Enemy = null;

    [SerializeField]
    UISprite m_teamer = null;

    /// <summary>
    /// Character shown by this head, set in SetName and ChangeNameColorByPkValue; null until then.
    /// </summary>
    GameCharacterInfo m_currentInfo;

    // 透明状态的红名标志
    private bool mDebuff = false;

    /// <summary>
    /// Most recently added HP-backing task; each completion callback removes the task stored here.
    /// </summary>
    TimeTask task;

    // Use this for initialization
    void Start ()
    {
        // Each subscription here has a matching RemoveEvent in OnDestroy with the same handler.
        SingleInstance<UIEventManager>.instance.AddEvent <int,int>(UIEventEnum.BindMonsterHpInfoChang, ChangeHpInfo);
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.BindCampState, OnCampStateBroadcast);
        SingleInstance<UIEventManager>.instance.AddEvent<string>(UIEventEnum.BindLeagueChange, OnLeagueChangeBroadcast);
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<int, int>(UIEventEnum.BindMonsterHpInfoChang, ChangeHpInfo);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.BindCampState, OnCampStateBroadcast);
        SingleInstance<UIEventManager>.instance.RemoveEvent<string>(UIEventEnum.BindLeagueChange, OnLeagueChangeBroadcast);
    }

    private void OnCampStateBroadcast(int camp)
    {
        // Only the local player's head reacts, and not before SetName has stored m_currentInfo.
        if (m_currentInfo != null && m_currentInfo.m_ID == Helpers.playerData.m_info.m_ID)
            SetCampState(camp);
    }

    private void OnLeagueChangeBroadcast(string facName)
    {
        if (m_currentInfo != null && m_currentInfo.m_ID == Helpers.playerData.m_info.m_ID)
            SetFactionName(facName);
    }

    /// <summary>
    /// Two separate checks: the first shows the marker when the enemy list contains this
    /// character's ID, the second hides it once the ID is gone. Each one calls Exe because the team
    /// marker is placed past the enemy marker.
    /// </summary>
    void FixedUpdate()
    {
        if(m_currentInfo != null)
            if (SingleInstance<FriendManager>.instance.enemydata.Count > 0 && !m_Enemy.activeSelf)
            {
                if (SingleInstance<FriendManager>.instance.enemydata.Find(x => x.friendId.Equals(m_currentInfo.m_ID)) != null)
                {
                    m_Enemy.SetActive(true);
                    Exe();
                }

            }

        if(m_currentInfo != null)
            if (m_Enemy.activeSelf && SingleInstance<FriendManager>.instance.enemydata.Find(x => x.friendId.Equals(m_currentInfo.m_ID)) == null)
            {
                m_Enemy.SetActive(false);
                Exe();
            }
    }

    /// <summary>
    /// Sets up the head for one character; it runs as the BindHeadName handler registered by
    /// UIBind.
    /// </summary>
    public void SetName(string name,GameCharacterInfo m_info )
    {
        
        m_Enemy.SetActive(false);
        
        m_name.text = name;
        // Must be stored before SetFactionName, which reads m_currentInfo.m_objType whenever the
        // faction name is not empty.
        m_currentInfo = m_info;
       
        m_campS.gameObject.SetActive(false);

        SetFactionName(m_info.m_leagueName);
        SetTitle(m_info.m_titleID);

        switch (m_currentInfo.m_objType)
        {
            case OBJECT_TYPE.NTYPE_PLAYER:
                m_name.text = name;
                if(m_currentInfo.m_ID == SingleInstance<GameGlobalData>.instance.playerData.m_info.m_ID)
                {
                    // Own character's name color, RGB (15, 137, 232) out of 255.
                    m_name.color = new Color(15f/255f, 137f/255f, 232f/255f);
                }

                m_campS.gameObject.SetActive(true);
                SetCampState( m_currentInfo.m_camp);
                
            
                break;
            case OBJECT_TYPE.NTYPE_MONSTER:
                MonsterPropertyDef def = SingleInstance<MonsterPropertyDefManager>.instance.GetDataByID(m_currentInfo.m_configID);
                switch (def.m_monster_type)
                {
                    case 1:
                        break;
                    case 2:
                        break;
                    case 3:
                        break;
                }
                // Monsters start with a full HP bar.
                m_hp.fillAmount = 1f;
                break;
            case OBJECT_TYPE.NTYPE_NPC:
                
                break;
            case OBJECT_TYPE.NTYPE_PET:
                break;
        }
        if(m_currentInfo.m_objType.Equals(OBJECT_TYPE.NTYPE_PLAYER))
        { 
            // May overwrite the name color set above, for example with red in the second PK range.
            ChangeNameColorByPkValue(m_info);
            if (m_currentInfo.m_camp != SingleInstance<CampManager>.instance.m_campID && m_currentInfo.m_camp != 0 && SingleInstance<CampManager>.instance.m_campID != 0)
            {
            }

        }

        // For the local player, the team marker is shown only when a team exists and this
        // character is its leader; other characters use the m_bTeamer flag.
        if (m_info.m_ID == Helpers.playerData.m_info.m_ID)
        {
            SetTeamerState(m_info.m_ID, SingleInstance<TeamManager>.instance.HaveTeam() && m_info.m_ID == SingleInstance<TeamManager>.instance.m_leaderID);
        }
        else
        {
            SetTeamerState(m_info.m_ID, m_info.m_bTeamer);
        }

        // Unsubscribes once set up, so the next UIBind firing BindHeadName does not overwrite this
        // head's name and info.
        SingleInstance<UIEventManager>.instance.RemoveEvent<string, GameCharacterInfo>(UIEventEnum.BindHeadName, SetName);
    }

    /// <summary>
    /// PkValueInterval entries are inclusive [low, high] pairs, and only entries 0 and 1 are used.
    /// A value in range 0 gives the default color (blue for the local player, light gray 226/255
    /// for others) unless mDebuff is set. A value in range 1 gives red. Any other value leaves the
    /// color as it was.
    /// </summary>
    public void ChangeNameColorByPkValue(GameCharacterInfo m_info)
    {
        m_currentInfo = m_info;
        for (int i = 0; i < SingleInstance<Helpers>.instance.PkValueInterval.Count; i++)
        {
            int[] pkInterval = SingleInstance<Helpers>.instance.PkValueInterval[i];
            if (m_info.m_pkValue >= pkInterval[0] && m_info.m_pkValue <= pkInterval[1] && i.Equals(0))
            {
                if(!mDebuff)
                {
                    if (m_info.m_ID == SingleInstance<GameGlobalData>.instance.playerData.m_info.m_ID)
                    {
                        m_name.color = new Color(15f / 255f, 137f / 255f, 232f / 255f);
                    }
                    else
                    {
                        m_name.color = new Color(226f / 255f, 226f / 255f, 226f / 255f);
                    }
                }
            }
            else if (m_info.m_pkValue >= pkInterval[0] && m_info.m_pkValue <= pkInterval[1] && i.Equals(1))
            {
                m_name.color = Color.red;
            }
        }
    }
	
    /// <summary>
    /// The stored flag is read by ChangeNameColorByPkValue; while it is true, a value in the first
    /// PK range keeps the current name color.
    /// </summary>
    public void ChangeNameColorByAttack(bool b)
    {
        mDebuff = b;
        if (b)
        {
        }
        else
        {
            if (m_currentInfo == null || (m_currentInfo != null && m_currentInfo.m_pkValue < SingleInstance<Helpers>.instance.PkValueInterval[1][0]))
                if (m_currentInfo != null && m_currentInfo.m_ID == SingleInstance<GameGlobalData>.instance.playerData.m_info.m_ID)
                {

                }
        }
    }

    public void ShowHurt(CommonEnum.Effect_Type type,int num)
    {
        string symbol = new string[] { "-", "+", SingleInstance<Helpers>.instance.GetLanguageString(950094), SingleInstance<Helpers>.instance.GetLanguageString(950095), SingleInstance<Helpers>.instance.GetLanguageString(950096)}[UnityEngine.Random.Range(0, 5)];

        // Rebound shows red text and Boom_Hit yellow text, both at top left; Elude shows white
        // text. Boom_Hit also updates a monster's HP bar. Other types show nothing.
        switch (type)
        {
            case CommonEnum.Effect_Type.Rebound:

                m_Behit.Add(SingleInstance<Helpers>.instance.GetLanguageString(950095) + "   -" + num, Color.red, 0,ShowHUDType.TOPLEFT); //"反弹伤害
                break;
            case CommonEnum.Effect_Type.Boom_Hit:
                if(m_currentInfo.m_objType.Equals(OBJECT_TYPE.NTYPE_MONSTER))
                    if (m_hp != null)
                    {
                        if(!m_hp.gameObject.activeSelf)
                            m_hp.gameObject.SetActive(true);

                        // The float cast avoids integer division. Example: HP 250, max 1000 gives
                        // 0.25.
                        m_hp.fillAmount = (float)m_currentInfo.m_HP / m_currentInfo.m_maxHP;

                        // Gap between the backing bar and the HP bar. With the backing bar at 1.0
                        // and HP at 0.25 the gap is 0.75, so each tick removes 0.03 and 25 ticks
                        // close it.
                        float surplus_hpbed = (m_hpbed.fillAmount - m_hp.fillAmount);
                        task = SingleInstance<TimeTaskManager>.instance.AddTask((f) =>
                        {
                            if (m_hp != null)
                                m_hpbed.fillAmount -= (surplus_hpbed / 25f);
                        }, 0.5f, 0.02f, () =>
                        {

                            // Completion callback: once the backing bar is at or below 0.01, the
                            // HP bar object is destroyed, and then the task is removed.
                            if (m_hp != null && m_hpbed.fillAmount <= 0.01)
                            {
                                DestroyObject(m_hp.gameObject);
                            }
                            SingleInstance<TimeTaskManager>.instance.RemoveTask(task);
                        });
                    }

                m_Behit.Add(SingleInstance<Helpers>.instance.GetLanguageString(950005) + "-" + num, Color.yellow,0, ShowHUDType.TOPLEFT);//"暴击
                break;
            case CommonEnum.Effect_Type.Elude:
                m_Behit.Add(SingleInstance<Helpers>.instance.GetLanguageString(950167)+ "miss", Color.white,0, ShowHUDType.TOPLEFT);
                break;
        }
    }

    /// <summary>
    /// Same HP bar handling as the Boom_Hit case, for monsters only. The number shows top right,
    /// red for the main character and white otherwise.
    /// </summary>
    public void ShowHurt(int num, bool IsMainCharacter)
    {
        if (m_currentInfo.m_objType.Equals(OBJECT_TYPE.NTYPE_MONSTER))
            if (m_hp != null)
            {
                if (!m_hp.gameObject.activeSelf)
                    m_hp.gameObject.SetActive(true);

                m_hp.fillAmount = (float)m_currentInfo.m_HP / m_currentInfo.m_maxHP;

                float surplus_hpbed = (m_hpbed.fillAmount - m_hp.fillAmount);
                task = SingleInstance<TimeTaskManager>.instance.AddTask((f) =>
                {
                    if (m_hp != null)
                        m_hpbed.fillAmount -= (surplus_hpbed / 25f);
                }, 0.5f, 0.02f, () =>
                {

                    if (m_hp != null && m_hpbed.fillAmount <= 0.01)
                    {
                        DestroyObject(m_hp.gameObject);
                    }
                    SingleInstance<TimeTaskManager>.instance.RemoveTask(task);
                });
            }

        if (IsMainCharacter)
        {
            m_Behit.Add("-" + num, Color.red,0, ShowHUDType.TOPRIGHT);
        }
        else
        {
            m_Behit.Add("-" + num, Color.white,0 ,ShowHUDType.TOPRIGHT);
        }
    }

    public void AddHp(int num)
    {
        // Heals appear as green "+num" at top left.
        m_Behit.Add("+" + num, Color.green,0, ShowHUDType.TOPLEFT);
    }

    public void ClearName()
    {
        m_name.text = string.Empty;
    }

    public void ClearHurt()
    {
        m_Behit.ClearAll();
    }

    /// <summary>
    /// Only a full-heal value (hp equal to maxhp) does anything: it resets both bars to full. There
    /// is no ID check, so every subscribed head reacts.
    /// </summary>
    void ChangeHpInfo(int hp ,int maxhp)
    {
        if(hp == maxhp)
        {
            m_hp.fillAmount = 1;
            m_hpbed.fillAmount = 1;
        }
    }

    public void SetCampState(int camp)
    {
        m_campS.gameObject.SetActive(true);
        // Places the icon half the name label's width to the right of center; a 120-wide name
        // gives x = 60.
        m_campS.transform.localPosition = new Vector3(m_name.transform.GetComponent<UIWidget>().localSize.x / 2, 0);
        // Camps 1 and 2 each get their own sprite; any other value, including 0, hides the icon.
        if (camp == 1)
        {
            m_campS.spriteName = Helpers.SpriteName(19);
        }
        else if(camp == 2)
        {
            m_campS.spriteName = Helpers.SpriteName(20);
        }
        else
            m_campS.gameObject.SetActive(false);
        
    }
    /// <summary>
    /// Also runnable from the Inspector context menu. Puts the team marker left of the name, beyond
    /// the enemy marker. Example: name width 120, active enemy marker 30, team marker 20 gives val
    /// = 60 + 30 + 10 and x = -100.
    /// </summary>
    [ContextMenu(@"Exe")]
    public void Exe()
    {
        float val;
        Vector2 hp = m_name.transform.GetComponent<UIWidget>().localSize;
        {
            
                val = hp.x * 0.5f;
            val += m_Enemy.activeSelf ? m_Enemy.GetComponent<UIWidget>().localSize.x : 0;
            val += m_teamer.width * 0.5f;
            m_teamer.transform.localPosition = new Vector3(-val, 0, 0);
        }
    }

    public void SetTeamerState(long teamerID, bool bShow)
    {
       // Type 1 when the given ID is the current team leader, 2 otherwise; each type picks one
       // sprite.
       int type = (teamerID != SingleInstance<TeamManager>.instance.m_leaderID) ? 2 : 1 ;
     
           
        m_teamer.gameObject.SetActive(bShow);
        // Re-layout runs even when hiding, and the sprite changes only while shown.
        Exe();
        if (bShow)
        {
            switch (type)
            {
                case 1:
                    m_teamer.spriteName = "icon_duizhang";
                    break;
                case 2:
                    m_teamer.spriteName = "icon_duiyuan";
                    break;
            }
        }
    }

    public void SetFactionName(string facName)
    {
        // Null or empty clears the text; this branch does not read m_currentInfo.
        if (string.IsNullOrEmpty(facName))
        {
            m_facName.text = string.Empty;
         }
        else
        {
            switch (m_currentInfo.m_objType)
            {
                case OBJECT_TYPE.NTYPE_PLAYER:
                    // For the local player the role comes from the global player data, for others
                    // from the character info.
                    int leagueRole = (Helpers.playerData.m_info.m_ID != this.m_currentInfo.m_ID) ? this.m_currentInfo.m_leagueRole : Helpers.playerData.m_info.m_leagueRole;

                    // Roles 0 to 2 use language format strings with the faction name as {0}; other
                    // roles and non-players get the name in angle brackets.
                    switch (leagueRole)
                    {
                        case 0:
                            m_facName.text = string.Format(Helpers.Language(920219), facName);
                            break;
                        case 1:
                            m_facName.text = string.Format(Helpers.Language(920218), facName);
                            break;
                        case 2:
                            m_facName.text = string.Format(Helpers.Language(920217), facName);
                            break;
                        default:
                            m_facName.text = "<" + facName + ">";
                            break;
                    }
                    break;
                default:
                    m_facName.text = "<" + facName + ">";
                    break;
            }
        }
        // Without faction text, the title sprite and label move by the negated offset of the
        // faction label; with text they sit at zero. SetTitle repeats this, so the two calls can
        // run in either order.
        if (m_facName.text == string.Empty)
        {
            m_title.transform.localPosition = -m_facName.transform.localPosition;
            m_titleLabel.transform.localPosition = -m_facName.transform.localPosition;
        }
        else
        {
            m_title.transform.localPosition = Vector3.zero;
            m_titleLabel.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// No definition clears both parts. An empty icon shows the definition's text in the
    /// "title(label)" child. Otherwise the icon sprite shows at its native size and the text is
    /// cleared.
    /// </summary>
    public void SetTitle(int titleID)
    {
        TitleDef def = SingleInstance<TitleDefManager>.instance.GetDataByID(titleID);
        if (def != null)
        {
            if (def.m_icon.Equals(string.Empty))
            {
                m_title.spriteName = string.Empty;
                m_titleLabel.transform.FindChild("title(label)").GetComponent<UILabel>().text = def.m_icon_label;
            }
            else
            {
                m_title.spriteName = def.m_icon;
                m_titleLabel.transform.FindChild("title(label)").GetComponent<UILabel>().text = string.Empty;
                m_title.MakePixelPerfect();
            }
        }
        else
        {
            m_title.spriteName = string.Empty;
            m_titleLabel.transform.FindChild("title(label)").GetComponent<UILabel>().text = string.Empty;
        }

        if (m_facName.text == string.Empty)
        {
            m_title.transform.localPosition = -m_facName.transform.localPosition;
            m_titleLabel.transform.localPosition = -m_facName.transform.localPosition;
        }
        else
        {
            m_title.transform.localPosition = Vector3.zero;
            m_titleLabel.transform.localPosition = Vector3.zero;
        }
    }


    public void SetState(CommonEnum.NPC_State_Type state)
    {
        // The four quest states each map to their own sprite and show the marker; any other state
        // hides it.
        switch (state)
        {
            case CommonEnum.NPC_State_Type.MainFeeder_CanReceived:
                m_State.spriteName = Helpers.SpriteName(4);
                m_State.MakePixelPerfect();
                m_State.gameObject.SetActive(true);
                break;
            case CommonEnum.NPC_State_Type.MainFeeder_Completed:
                m_State.spriteName = Helpers.SpriteName(5);
                m_State.MakePixelPerfect();
                m_State.gameObject.SetActive(true);
                break;
            case CommonEnum.NPC_State_Type.Daily_CanReceived:
                m_State.spriteName = Helpers.SpriteName(6);
                m_State.MakePixelPerfect();
                m_State.gameObject.SetActive(true);
                break;
            case CommonEnum.NPC_State_Type.Daily_Completed:
                m_State.spriteName = Helpers.SpriteName(7);
                m_State.MakePixelPerfect();
                m_State.gameObject.SetActive(true);
                break;
            default:
                m_State.gameObject.SetActive(false);
                break;
        }
    }
}
