/*
 * Drives the in-copy side panel that lists objectives, rewards and timers, and switches between an
 * info tab and a team tab. Ref repaints the panel from the source that fits the current map. It
 * uses arena data on fight land and guild data in a guild copy, and CopyMapManager otherwise. On
 * map 301 it only hides the back plate. Ref runs on the RefreshNumber event and when the info tab
 * opens. Update rewrites the guild end time and the copy countdown every frame, and sends the
 * leave request when the countdown has run out.
 */
using GameSpace;
using ProtoNetWorkMessage;
using SingleInstance;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class UICopyInfoInterFace : MonoBehaviour
{
    [SerializeField]
    private UIButton m_infoButton;
    [SerializeField]
    private GameObject m_info;

    [SerializeField]
    private UIButton m_teamButton;
    [SerializeField]
    private TeamInterFace m_team;
    [SerializeField]
    private UILabel m_numberLabel1;
    [SerializeField]
    private UILabel m_numberLabel2;
    [SerializeField]
    private UILabel m_numberLabel3;
    [SerializeField]
    private UISprite m_item1;
    [SerializeField]
    private UISprite m_item2;
    [SerializeField]
    private UISprite m_item3;
    [SerializeField]
    private UISprite m_item4;
    [SerializeField]
    private UISprite m_qua1;
    [SerializeField]
    private UISprite m_qua2;
    [SerializeField]
    private UISprite m_qua3;
    [SerializeField]
    private UISprite m_qua4;
    [SerializeField]
    private GameObject m_i1;
    [SerializeField]
    private GameObject m_i2;
    [SerializeField]
    private GameObject m_i3;
    [SerializeField]
    private GameObject m_i4;
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private GameObject m_LevelBtn;

    [SerializeField]
    private UILabel m_endTime;

    [SerializeField]
    private UILabel m_CountDown;
    [SerializeField]
    private GameObject m_closecopy;
    [SerializeField]
    private GameObject m_reward;
    [SerializeField]
    private GameObject m_list;

    [SerializeField]
    private GameObject m_back;



    /// <summary>
    /// Parallel arrays over the four reward slots. Index i ties a slot's root object, item icon and
    /// quality frame together for the reward loops in Ref.
    /// </summary>
    GameObject[] m_gos;
    UISprite[] m_sprs;
    UISprite[] m_quas;

    private void Awake()
    {
        UIEventManager.instance.AddEvent(UIEventEnum.CopyMap_RefreshNumber, Ref);

        m_gos = new GameObject[] { m_i1, m_i2, m_i3, m_i4 };
        m_sprs = new UISprite[] { m_item1, m_item2, m_item3, m_item4 };
        m_quas = new UISprite[] { m_qua1, m_qua2, m_qua3, m_qua4 };
        // A child named Back, when present, replaces the serialized m_back. Ref hides it on map
        // 301.
        Transform back = gameObject.transform.FindChild("Back");
        if (back != null)
        {
            m_back = back.gameObject;
        }
    }

    void Start()
    {
        UIRootInstrance.instance.JoinPanel(gameObject, UIAnchorEnum.Left);
        // Team info events go straight to the team view's SetInfo, whether or not the team tab is
        // showing.
        GameEventManager.instance.AddEvent<Dictionary<long, TeamMemberInfo>, long>(GameEventEnum.Team_Info, m_team.SetInfo);
    }

    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.CopyMap_RefreshNumber, Ref);
        GameEventManager.instance.RemoveEvent<Dictionary<long, TeamMemberInfo>, long>(GameEventEnum.Team_Info, m_team.SetInfo);
    }

    private void Ref()
    {
        // Each call first restores the default layout, so each branch below changes only what
        // differs for its map type.
        m_LevelBtn.SetActive(true);
        m_reward.SetActive(true);
        m_closecopy.SetActive(false);
        m_list.SetActive(true);

        // Both timer labels start hidden, and a branch turns on only the one it drives.
        m_endTime.gameObject.SetActive(false);
        m_CountDown.gameObject.SetActive(false);

        if (SceneHelper.s_currentMapType == CommonEnum.Map_Type.FightLand)
        {
            m_LevelBtn.SetActive(false);
            // m_currentValue chooses between two arena messages. Only the second case shows the
            // countdown in the second label and runs it.
            if (UArenaData.instance.m_currentValue)
            {
                m_numberLabel1.text = string.Format(Helpers.instance.GetLanguageString(950174), UArenaData.instance.m_currentplayername);

                m_numberLabel2.text = string.Empty;
            }
            else
            {
                m_numberLabel1.text = string.Format(Helpers.instance.GetLanguageString(950175), UArenaData.instance.m_currentplayername);

                // Any countdown task left by an earlier Ref is removed first, so repeated
                // refreshes do not leave several tasks lowering the same m_time.
                if (UArenaData.instance.m_tiemEvent != null)
                {
                    TimeTaskManager.instance.RemoveTask(UArenaData.instance.m_tiemEvent);
                }
                m_numberLabel2.text = Helpers.instance.GetLanguageString(902331) + TimeUtility.TimeToChineseString(UArenaData.instance.m_time);

                UArenaData.instance.m_tiemEvent = TimeTaskManager.instance.AddTask((o) =>
                {
                    // Each tick takes one off the shared remaining time, never going below zero.
                    // The label check uses Unity's object test, so a tick after this panel is
                    // destroyed only updates the data.
                    UArenaData.instance.m_time = UArenaData.instance.m_time > 0 ? UArenaData.instance.m_time - 1 : 0;
                    if (m_numberLabel2)
                    {
                        m_numberLabel2.text = Helpers.instance.GetLanguageString(902331) + TimeUtility.TimeToChineseString(UArenaData.instance.m_time);
                    }
                }, UArenaData.instance.m_time, 1, () =>
                {
                    if (UArenaData.instance.m_tiemEvent != null)
                    {
                        TimeTaskManager.instance.RemoveTask(UArenaData.instance.m_tiemEvent);
                    }
                });

            }
            // The third label stays empty on fight land.
            m_numberLabel3.text = string.Empty;

            // Slots past the reward count are hidden, and rewards past the fourth are not shown.
            for (int i = 0; i < 4; i++)
            {
                if (i < UArenaData.instance.Rewards.Count)
                {
                    m_gos[i].SetActive(true);
                    m_sprs[i].spriteName = ItemDefManager.instance.GetDataByID(UArenaData.instance.Rewards[i]).m_bagicon;
                    m_quas[i].spriteName = Helpers.instance.GetQualityIconName(ItemDefManager.instance.GetDataByID(UArenaData.instance.Rewards[i]).m_quality);
                }
                else
                {
                    m_gos[i].SetActive(false);
                }
            }
        }
        else if (SceneHelper.s_currentMapType == CommonEnum.Map_Type.Guild_Copy_Map)
        {
            // Before the boss is killed, the guild copy shows its monster and rewards. Afterwards
            // the reward and list areas give way to the close-copy button and the end time that
            // Update counts down.
            if (!GuildInfo.instance.m_isKill)
            {
                m_numberLabel1.text = string.Format(Helpers.Language(70452), Helpers.instance.GetLanguageString(GuildInfo.instance.m_currentDef.m_copy_monster_name));

                for (int i = 0; i < 4; i++)
                {
                    if (i < GuildInfo.instance.m_copyreward.Count)
                    {
                        m_gos[i].SetActive(true);
                        m_sprs[i].spriteName = ItemDefManager.instance.GetDataByID(GuildInfo.instance.m_copyreward[i]).m_bagicon;
                        m_quas[i].spriteName = Helpers.instance.GetQualityIconName(ItemDefManager.instance.GetDataByID(GuildInfo.instance.m_copyreward[i]).m_quality);
                    }
                    else
                    {
                        m_gos[i].SetActive(false);
                    }
                }
            }
            else
            {
                m_reward.SetActive(false);
                m_closecopy.SetActive(true);
                m_list.SetActive(false);
                m_endTime.gameObject.SetActive(true);
                m_numberLabel1.text = string.Format(Helpers.Language(70454), Helpers.instance.GetLanguageString(GuildInfo.instance.m_currentDef.m_copy_monster_name));

            }

            // The current guild damage is wrapped in an NGUI colour tag after the localized
            // caption.
            m_numberLabel2.text = string.Format(Helpers.instance.GetLanguageString(900229) + ": [c91f37]{0}[-]", GuildInfo.instance.m_currentDamage);

            m_numberLabel3.text = string.Empty;
        }
        else if (GameGlobalData.instance.mapData.m_mapID == 301)
        {
            //偷偷隐藏黄色大字光环背板
            m_back.gameObject.SetActive(false);
        }
        else
        {
            // Up to three objective labels are filled, one per monster id. A label is blank when
            // the id array is too short or its id is 0. m_Number and m_NumberNow are read at the
            // same index, so they must be at least that long for each id shown.
            if (CopyMapManager.instance.m_monsterID.Length < 1 || CopyMapManager.instance.m_monsterID[0] == 0)
            {
                m_numberLabel1.text = string.Empty;
            }
            else
            {
                m_numberLabel1.text = Helpers.Language(MonsterPropertyDefManager.instance.GetDataByID(CopyMapManager.instance.m_monsterID[0]).m_monster_name);
                // Progress is appended as now/target, and the colour tag depends on whether the
                // two counts are equal. With a target of 10 and 7 done it reads "7/10" in one
                // colour; at 10 of 10 it uses the other.
                if (CopyMapManager.instance.m_Number[0] == CopyMapManager.instance.m_NumberNow[0])
                {
                    m_numberLabel1.text += " [00ff00]" + CopyMapManager.instance.m_NumberNow[0] + "/" + CopyMapManager.instance.m_Number[0];
                }
                else
                {
                    m_numberLabel1.text += " [ff0000]" + CopyMapManager.instance.m_NumberNow[0] + "/" + CopyMapManager.instance.m_Number[0];
                }
            }
            if (CopyMapManager.instance.m_monsterID.Length < 2 || CopyMapManager.instance.m_monsterID[1] == 0)
            {
                m_numberLabel2.text = string.Empty;
            }
            else
            {
                m_numberLabel2.text = Helpers.Language(MonsterPropertyDefManager.instance.GetDataByID(CopyMapManager.instance.m_monsterID[1]).m_monster_name);
                if (CopyMapManager.instance.m_Number[1] == CopyMapManager.instance.m_NumberNow[1])
                {
                    m_numberLabel2.text += "[00ff00]" + CopyMapManager.instance.m_NumberNow[1] + "/" + CopyMapManager.instance.m_Number[1];
                }
                else
                {
                    m_numberLabel2.text += "[ff0000]" + CopyMapManager.instance.m_NumberNow[1] + "/" + CopyMapManager.instance.m_Number[1];
                }
            }
            if (CopyMapManager.instance.m_monsterID.Length < 3 || CopyMapManager.instance.m_monsterID[2] == 0)
            {
                m_numberLabel3.text = string.Empty;
            }
            else
            {

                m_numberLabel3.text = Helpers.Language(MonsterPropertyDefManager.instance.GetDataByID(CopyMapManager.instance.m_monsterID[2]).m_monster_name);
                if (CopyMapManager.instance.m_Number[2] == CopyMapManager.instance.m_NumberNow[2])
                {
                    m_numberLabel3.text += "[00ff00]" + CopyMapManager.instance.m_NumberNow[2] + "/" + CopyMapManager.instance.m_Number[2];
                }
                else
                {
                    m_numberLabel3.text += "[ff0000]" + CopyMapManager.instance.m_NumberNow[2] + "/" + CopyMapManager.instance.m_Number[2];
                }
            }

            // A reward slot shows only when its type id is within the array and non-zero.
            for (int i = 0; i < 4; i++)
            {
                if (i < CopyMapManager.instance.m_rewardType.Length
                    && CopyMapManager.instance.m_rewardType[i] != 0)
                {
                    m_gos[i].SetActive(true);
                    m_sprs[i].spriteName = ItemDefManager.instance.GetDataByID(CopyMapManager.instance.m_rewardType[i]).m_bagicon;
                    m_quas[i].spriteName = Helpers.instance.GetQualityIconName(ItemDefManager.instance.GetDataByID(CopyMapManager.instance.m_rewardType[i]).m_quality);
                }
                else
                {
                    m_gos[i].SetActive(false);
                }
            }

            m_name.text = CopyMapManager.instance.m_copyMapName;

            // Only this branch turns the countdown on, and Update checks activeInHierarchy, so the
            // copy timer runs only for ordinary copies.
            m_CountDown.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the info tab: its button is disabled as the selected one, the team button is enabled,
    /// and Ref repaints the content. UIButtonExtend, where present, mirrors the same state
    /// visually.
    /// </summary>
    public void CopyInfo()
    {
        m_infoButton.isEnabled = false;
        m_info.SetActive(true);
        m_teamButton.isEnabled = true;
        m_team.gameObject.SetActive(false);
        Ref();
        UIButtonExtend be = m_infoButton.GetComponent<UIButtonExtend>();
        if (be != null)
        {
            be.Disabled();
        }
        be = m_teamButton.GetComponent<UIButtonExtend>();
        if (be != null)
        {
            be.Normal();
        }
    }

    /// <summary>
    /// Mirror of CopyInfo for the team tab. It enables the team view but does not call Ref.
    /// </summary>
    public void Team()
    {
        m_infoButton.isEnabled = true;
        m_info.SetActive(false);
        m_teamButton.isEnabled = false;
        m_team.gameObject.SetActive(true);
        m_team.Enable();
        UIButtonExtend be = m_infoButton.GetComponent<UIButtonExtend>();
        if (be != null)
        {
            be.Normal();
        }
        be = m_teamButton.GetComponent<UIButtonExtend>();
        if (be != null)
        {
            be.Disabled();
        }
    }

    /// <summary>
    /// Asks for confirmation before leaving. Only the confirm callback sends the pre-leave request,
    /// and both callbacks close the hint.
    /// </summary>
    public void Leave()
    {
        var hint = UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
        hint.SetHint(HintType.Type_del,
               LanguageManager.instance.GetValueById(70311),
               LanguageManager.instance.GetValueById(70002),
               () =>
               {
                   UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
               },
               LanguageManager.instance.GetValueById(70001),
               () =>
               {
                   //发 离开副本消息。
                   c2gs_pre_leave_copy_map msg = new c2gs_pre_leave_copy_map();
                   MapServer.instance.Send(msg, GameCode.cmd_c2gs_pre_leave_copy_map);
                   UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
               }
               );
    }

    void Update()
    {
        if (GuildInfo.instance.m_isKill)
        {
            // Server time divided by 1000 is subtracted from m_endtime, and a result at or below
            // zero shows as 0.
            if (GuildInfo.instance.m_endtime - WinMain.instance.ServerTime / 1000 <= 0)
            {
                m_endTime.text = "0";
            }
            else
            {
                m_endTime.text = (GuildInfo.instance.m_endtime - WinMain.instance.ServerTime / 1000).ToString();
            }
        }

        if (m_CountDown.gameObject.activeInHierarchy)
        {
            if (CopyMapManager.instance.m_copyTime - WinMain.instance.ServerTime / 1000 > 0)
            {
                long endtime = CopyMapManager.instance.m_copyTime - WinMain.instance.ServerTime / 1000;
                endtime = endtime <= 0 ? 0 : endtime;
                // Remaining seconds are split into minutes and seconds, and the minutes are shown
                // modulo 60. For example, 3725 gives minute 62, shown as 2, and second 5.
                long second = endtime % 60;
                long minute = endtime / 60;

                m_CountDown.text = Helpers.Language(30052) + string.Format(Helpers.Language(80035), minute % 60, second);
            }
            else
            {
                // When time is up, the label shows 00:00 and the same pre-leave request that Leave
                // sends on confirm goes out.
                m_CountDown.text = Helpers.Language(30052) + "00:00";
                //离开副本
                c2gs_pre_leave_copy_map msg = new c2gs_pre_leave_copy_map();
                MapServer.instance.Send(msg, GameCode.cmd_c2gs_pre_leave_copy_map);
            }
        }
    }
}
