/*
 * Target panel for copy maps. Open reads the SpecialCopyData singleton and fills the monster rows.
 * Special-type maps get a single total row. Other maps get one row per monster slot, and
 * refresh-monster maps turn each name into a clickable link. Clicking a link starts pathfinding to
 * one of the data's fixed positions, and Update then starts auto-fight once movement ends.
 * ProgressUpdate refreshes counts on progress events. CopyMap_Over shows the finish view. LeaveBtn
 * asks for confirmation before sending the leave requests.
 */
using ProtoNetWorkMessage;
using RoleAutoAction;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 特殊副本显示
/// </summary>
public class SpecialCopy : TargetBase
{
    /// <summary>
    /// m_monsterName and m_monsterNumber are parallel arrays; row filling only runs when their
    /// lengths match.
    /// </summary>
    [SerializeField]
    private UILabel[] m_monsterName;
    [SerializeField]
    private UILabel[] m_monsterNumber;
    [SerializeField]
    private UILabel m_tip;
    [SerializeField]
    private UIGrid m_grid;

    [SerializeField]
    private Color m_complete;
    [SerializeField]
    private Color m_unComplete;
    [SerializeField]
    private GameObject m_finish;
    [SerializeField]
    private GameObject winEffect;
    private SpecialCopyData m_data;

    /// <summary>
    /// Together with isFindMonster, this tracks a link-started walk: FindHonourPath sets this true
    /// and isFindMonster false, and Update resets both after starting auto-fight.
    /// </summary>
    private bool isClickFindWay = false;
    private bool isFindMonster = true;

    /// <summary>
    /// NGUI link markup; {0} receives the row index, which later comes back as the clicked url.
    /// </summary>
    private string str = "[u][url={0}]{1}[/url][/u]";

    /// <summary>
    /// The override adds nothing to the base, which hides the panel.
    /// </summary>
    public override void OnStart()
    {
        base.OnStart();
    }

    /// <summary>
    /// Subscribed in Start, so events are only received once the panel has been activated at least
    /// once.
    /// </summary>
    private void Start()
    {
        UIEventManager.instance.AddEvent<int>(UIEventEnum.UpdateSpeicalCopyProgess, ProgressUpdate);
        UIEventManager.instance.AddEvent(UIEventEnum.CopyMap_Over, Ref);
    }

    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.UpdateSpeicalCopyProgess, ProgressUpdate);
        UIEventManager.instance.RemoveEvent(UIEventEnum.CopyMap_Over, Ref);
    }

    public override void Open()
    {
        // The base shows the panel, opens the leave button if configured, and hides the linked
        // objects.
        base.Open();

        //拉人传的变换PK模式
        c2gs_change_pk_state v = new c2gs_change_pk_state();
        // PK state 4 is sent on entering; LeaveBtn sends 1 before leaving.
        v.pk_state = 4;
        MapServer.instance.Send(v, GameCode.cmd_c2gs_change_pk_state);

        GameGlobalData.instance.isEnterBoss = false;
        m_data = SpecialCopyData.instance;

        if (m_data != null)
        {
            if (m_monsterName.Length == m_monsterNumber.Length)
            {
                int totalnum = 0;
                //特殊副本处理
                if (m_data.copyType == (int)MapType_Type.MapType_Special)
                {
                    //关闭旧的
                    for (int i = 0; i < m_monsterName.Length; i++)
                    {
                        m_monsterName[i].gameObject.SetActive(false);
                    }

                    //计算总数
                    foreach(var z in m_data.Monster)
                    {
                        totalnum += z.Value.targetNumber;
                    }

                    m_monsterName[0].gameObject.SetActive(true);//打开总数
                    m_monsterName[0].text = Helpers.Language(960303); //总数
                    m_monsterNumber[0].text = m_data.totalnumber + "/" + totalnum;
                    m_monsterNumber[0].color = m_data.totalnumber < totalnum ? m_unComplete : m_complete; //设置颜色
                }
                else  //正常情况的显示
                {
                    for (int i = 0; i < m_monsterName.Length; i++)
                    {
                        // Monster keys are group indices from SetSpecialCopyData, so a missing key
                        // hides that row.
                        if (m_data.Monster.ContainsKey(i))
                        {
                            //如果是怪物刷新功能
                            if (m_data.copyType == (int)MapType_Type.MapType_RefreshMonster)
                            {
                                // The link carries index i, and the object is renamed to i;
                                // Honour0OnClick later parses both.
                                m_monsterName[i].text = string.Format(str, i, m_data.Monster[i].name);
                                m_monsterName[i].name = i.ToString();
                                // NGUI needs a collider to deliver the click to UIEventListener.
                                m_monsterName[i].gameObject.AddComponent<BoxCollider>();
                                m_monsterName[i].gameObject.GetComponent<BoxCollider>().size = new Vector3(250, 28);
                                m_monsterName[i].autoResizeBoxCollider = true;
                                UIEventListener.Get(m_monsterName[i].gameObject).onClick = Honour0OnClick;
                            }
                            else
                            {
                                m_monsterName[i].text = m_data.Monster[i].name;
                            }

                            m_monsterNumber[i].text = m_data.Monster[i].currentNumber + "/" + m_data.Monster[i].targetNumber;
                            m_monsterNumber[i].color = m_data.Monster[i].currentNumber < m_data.Monster[i].targetNumber ? m_unComplete : m_complete; //设置颜色
                            m_monsterName[i].gameObject.SetActive(true);
                        }
                        else
                        {
                            m_monsterName[i].gameObject.SetActive(false);
                        }
                    }
                }
                // Rows were shown or hidden, so the grid repositions.
                m_grid.repositionNow = true;
            }
            m_tip.text = m_data.Tip;
            m_finish.SetActive(false);

            //延时播放音乐
            StartCoroutine(WaitPlayMusic());
        }
    }

    private void Update()
    {
        if (!isClickFindWay)
            return;
        // isFindMonster starts true, so Update does nothing until a link click clears it.
        if (isFindMonster)
        {
            return;
        }
        // Once auto-move has stopped, auto-fight starts unless it is already running, and both
        // flags reset so this happens once per click.
        if (!AutoRealize.instance.AutoMoveState)
        {
            if (!AutoRealize.instance.AutoFightState)
                AutoRealize.instance.BeginAutoFight(true, 30f);
            isClickFindWay = false;
            isFindMonster = true;
        }
    }

    private IEnumerator WaitPlayMusic()
    {
        // Waits the delay parsed from the map's music setting, and plays only if the player is
        // still in a special-copy map.
        yield return new WaitForSeconds(m_data.seconds);
        if (SceneHelper.s_currentMapType == CommonEnum.Map_Type.SpecialCopy)
        {
            AudioPlayHelper.PlaySFX(m_data.musicId);
        }
    }

    /// <summary>
    /// 副本结束刷新
    /// </summary>
    private void Ref()
    {
        m_finish.SetActive(true);
        winEffect.SetActive(true);
        AudioPlayHelper.PlaySFX(3401);
    }

    public void LeaveBtn()
    {
        // The first callback only closes the hint. The second sends PK state 1, sets isEnterBoss,
        // then sends the pre-leave request and closes the hint.
        UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal)
            .SetHint(HintType.Token_Hint, LanguageManager.instance.GetValueById(70311), LanguageManager.instance.GetValueById(70002),
            () =>
            {
                UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            },
            LanguageManager.instance.GetValueById(70001),
            () =>
            {
                c2gs_change_pk_state v = new c2gs_change_pk_state();
                v.pk_state = 1;
                MapServer.instance.Send(v, GameCode.cmd_c2gs_change_pk_state);//能点击则标记

                GameGlobalData.instance.isEnterBoss = true;
                c2gs_pre_leave_copy_map v2 = new c2gs_pre_leave_copy_map();
                MapServer.instance.Send(v2, GameCode.cmd_c2gs_pre_leave_copy_map);
                UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            });       
    }

    /// <summary>
    /// Hides the finish view and win effect that Ref showed.
    /// </summary>
    public void Click()
    {
        winEffect.SetActive(false);
        m_finish.SetActive(false);
    }

    private void Honour0OnClick(GameObject sender)
    {
        // The url under the last hit point is the row index from the link markup; the object name
        // is the same index set in Open.
        FindHonourPath(sender.GetComponent<UILabel>().GetUrlAtPosition(UICamera.lastHit.point), sender.name);
    }

    private void FindHonourPath(string url, string name)
    {
        if (m_data != null)
        {
            if (!string.IsNullOrEmpty(url))
            {
                int v = -1;

                // The url must parse to an index within pos, which has three entries; anything
                // else is ignored.
                if (int.TryParse(url, out v))
                {
                    if (v >= 0)
                    {
                        if (v < m_data.pos.Length)
                        {
                            AutoRealize.instance.m_useType = ShoesUse_Type.Monster;
                            // The monster id comes from the row named by the sender, while the
                            // destination comes from pos at the url index.
                            AutoRealize.instance.m_useId = m_data.Monster[int.Parse(name)].monsterId;
                            // Auto-fight is stopped before pathfinding so that walking is not
                            // interrupted; Update restarts it on arrival.
                            if (AutoRealize.instance.AutoFightState)
                            {
                                AutoRealize.instance.BeginAutoFight(false);
                            }
                            AutoRealize.instance.BeginFindWay(new AutoTarget(GameGlobalData.instance.mapData.m_mapID, m_data.pos[v]));
                            isClickFindWay = true;
                            isFindMonster = false;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// index is the monster slot whose count changed; special maps ignore it and rebuild the total
    /// row.
    /// </summary>
    private void ProgressUpdate(int index)
    {
        if (m_data != null)
        {
            if (m_monsterName.Length == m_monsterNumber.Length)
            {
                //特殊副本的额处理
                if (m_data.copyType == (int)MapType_Type.MapType_Special)
                {
                    int totalnum = 0;
                    foreach (var z in m_data.Monster)
                    {
                        totalnum += z.Value.targetNumber;
                    }
                    m_monsterName[0].text = Helpers.Language(960303);
                    m_monsterNumber[0].text = m_data.totalnumber + "/" + totalnum;
                    m_monsterNumber[0].color = m_data.totalnumber < totalnum ? m_unComplete : m_complete;
                }
                else if (m_data.Monster.ContainsKey(index))
                {
                    m_monsterNumber[index].text = m_data.Monster[index].currentNumber + "/" + m_data.Monster[index].targetNumber;
                    m_monsterNumber[index].color = m_data.Monster[index].currentNumber < m_data.Monster[index].targetNumber ? m_unComplete : m_complete;
                }
            }
        }
    }
}
