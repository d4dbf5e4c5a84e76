/*
 * Target panel for team purgatory. It shows a countdown from the moment Open runs, the current
 * layer, and the rewards for the current wave. OnStart subscribes to progress events, so the
 * handler is registered when TargetManager initialises the panel, even while it is inactive. Open
 * resets the timer, refreshes the progress and starts auto-fight. Close also closes m_extend.
 */
using RoleAutoAction;
using UnityEngine;

/// <summary>
/// 组队炼狱
/// </summary>
public class TeamPurgatory : TargetBase
{
    /// <summary>
    /// Replaced in OnStart by a value from globalVariable.
    /// </summary>
    private long MaxTime = 1200;

    public string getTime
    {
        get
        {
            // Remaining seconds = MaxTime minus elapsed since Open, clamped at 0. For example,
            // 1200 with 75 elapsed gives 1125 s, which formats as 0, 18 and 45.
            long t = MaxTime - (Helpers.serverTime - m_time);
            t = t <= 0 ? 0 : t;
            long second = t % 60;
            long minute = t / 60;

            return string.Format(Helpers.Language(360006), minute / 60, minute % 60, second);
        }
    }

    [SerializeField]
    private UILabel m_timeLabel;
    [SerializeField]
    private UILabel m_timeText;
    [SerializeField]
    private UILabel m_layerLabel;
    [SerializeField]
    private UILabel m_layerText;
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private Prop[] m_prop;

    private CurrentPurgatoryData m_data;
    private long m_time;
    [SerializeField]
    private PurgatoryExtend m_extend;

    [SerializeField]
    private UILabel m_perTimeText;

    public override void OnStart()
    {
        base.OnStart();

        UIEventManager.instance.AddEvent<int>(UIEventEnum.PurgatoryTeamProgressUpdate, PurgatoryProgressUpdate);

        m_timeLabel.text = Helpers.Language(360005);
        m_layerText.gameObject.SetActive(false);

        MaxTime = Helpers.globalVariable.m_kilo_tower_team_max_time;
    }

    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.PurgatoryTeamProgressUpdate, PurgatoryProgressUpdate);
    }

    public override void Open()
    {
        base.Open();
        // The countdown starts from this moment, not from any server-given start time.
        m_time = Helpers.serverTime;
        m_data = CurrentPurgatoryData.instance;

        //关闭对应的界面
        PurgatoryProgressUpdate(EndlessPurgatoryManager.instance.wave);

        AutoRealize.instance.BeginAutoFight();
        UIManager.instance.CloseUI<UIEndlessPurgatory>(PanelShowStyle.Nomal);

        m_extend.Open(m_data.current);
        m_perTimeText.gameObject.SetActive(true);
    }

    public override void Close()
    {
        base.Close();
        m_extend.Close();
    }

    private void Update()
    {
        if (m_data != null)
        {
            m_timeText.text = getTime;
        }
    }

    private void PurgatoryProgressUpdate(int index)
    {
        if (m_data != null)
        {
            m_timeText.text = getTime;

            //重置位置
            m_timeText.transform.localPosition = m_timeLabel.transform.localPosition + m_timeLabel.localSize.x * UnityEngine.Vector3.right;

            m_layerLabel.text = string.Format(Helpers.Language(360007), index, EndlessPurgatoryManager.instance.teamLayers);

            System.Collections.Generic.List<PropData> list = EndlessPurgatoryManager.instance.teamWaveProp;
            // Fills as many slots as there are rewards and resets the rest; e.g. 3 rewards in 5
            // slots reset slots 3 and 4, and rewards beyond the slots are not shown.
            for (int i = 0; i < m_prop.Length; i++)
            {
                if (i < list.Count)
                {
                    m_prop[i].Set(list[i]);
                    
                     // For the two listed ids above 10000, the shown number is number / 10000 with
                     // integer division, e.g. 25000 shows 2.
                     if(list[i].number > 10000)
                     {
                        // 背包限制5个复数
                        switch (list[i].id)
                        {
                            case 80000004:
                            case 80000005:
                                {
                                    // 没找到经验对应的显示
                                    m_prop[i].SetNumber(string.Format(Helpers.Language(360010),(list[i].number / 10000)));
                                    break;

                                }
                        }
                    }
                }
                else
                {
                    m_prop[i].Reset();
                }
            }

            m_grid.repositionNow = true;
        }
    }
}
