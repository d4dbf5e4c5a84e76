/*
 * Sand city war target panel that shows three league honour lines and a countdown. The SandCityWar
 * event hands in the activity data, which is cached and used to fill all three lines, and
 * SandCityWarUpdateInfo rewrites one line. Update redraws the countdown every frame once data
 * exists. Clicking an honour label reads the link under the click as a position index and starts
 * automatic pathfinding to that position on the current map. All handlers are added in OnStart and
 * removed in OnDestroy.
 */
using System;
using UnityEngine;
using RoleAutoAction;
using SingleInstance;

public class SandCityWar : TargetBase
{
    //直接className到Inspector面板该GameObject所有子物体拖上去
    [SerializeField]
    UILabel m_honour0;
    [SerializeField]
    UILabel m_honour1;
    [SerializeField]
    UILabel m_honour2;
    [SerializeField]
    UILabel m_countdown;

    SandCityWarActivityData m_data;

	// Use this for initialization
	public override void OnStart()
    {
        base.OnStart();

        //沙城活动数据
        SingleInstance<UIEventManager>.instance.AddEvent<SandCityWarActivityData>(UIEventEnum.SandCityWar, SandCityWarOpen);  

        //沙城活动数据更新
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.SandCityWarUpdateInfo, SandCityWarUpdateInfo);

        //布局监听
        UIEventListener.Get(m_honour0.gameObject).onClick += Honour0OnClick;
        UIEventListener.Get(m_honour1.gameObject).onClick += Honour1OnClick;
        UIEventListener.Get(m_honour2.gameObject).onClick += Honour2OnClick;
    }

    void OnDestroy()
    {
        //沙城活动数据
        SingleInstance<UIEventManager>.instance.RemoveEvent<SandCityWarActivityData>(UIEventEnum.SandCityWar, SandCityWarOpen);  

        //沙城活动数据更新
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.SandCityWarUpdateInfo, SandCityWarUpdateInfo);

        //布局卸载监听
        UIEventListener.Get(m_honour0.gameObject).onClick -= Honour0OnClick;
        UIEventListener.Get(m_honour1.gameObject).onClick -= Honour1OnClick;
        UIEventListener.Get(m_honour2.gameObject).onClick -= Honour2OnClick;
    }

    /// <summary>
    /// Replaces the cached data and rewrites all three lines from it.
    /// </summary>
    void SandCityWarOpen(SandCityWarActivityData data)
    {
        m_data = data;
        UpdateInfo();
    }

    /// <summary>
    /// The index is a key of m_data.dic, and its value, 0 to 2, picks the label to rewrite. Keys
    /// that are not present, and values outside 0 to 2, change nothing.
    /// </summary>
    void SandCityWarUpdateInfo(int index)
    {
        if (m_data != null)
        {
            if (m_data.dic.ContainsKey(index) == true)
            {
                switch (m_data.dic[index])
                {
                    case 0:
                        // An empty or null league name is shown as the localized fallback text.
                        m_honour0.text = string.Format(Helpers.Language(901300), 0, string.IsNullOrEmpty(m_data.league_name1) ? Helpers.Language(901303) : m_data.league_name1);
                        break;
                    case 1:
                        m_honour1.text = string.Format(Helpers.Language(901301), 1, string.IsNullOrEmpty(m_data.league_name2) ? Helpers.Language(901303) : m_data.league_name2);
                        break;
                    case 2:
                        m_honour2.text = string.Format(Helpers.Language(901302), 2, string.IsNullOrEmpty(m_data.league_name3) ? Helpers.Language(901303) : m_data.league_name3);
                        break;
                }
            }
        }
    }

    void UpdateInfo()
    {
        if (m_data != null)
        {
            m_honour0.text = string.Format(Helpers.Language(901300), 0, string.IsNullOrEmpty(m_data.league_name1)? Helpers.Language(901303): m_data.league_name1);
            m_honour1.text = string.Format(Helpers.Language(901301), 1, string.IsNullOrEmpty(m_data.league_name2) ? Helpers.Language(901303) : m_data.league_name2);
            m_honour2.text = string.Format(Helpers.Language(901302), 2, string.IsNullOrEmpty(m_data.league_name3) ? Helpers.Language(901303) : m_data.league_name3);
        }
    }

    void Update()
    {
        if (m_data != null)
        {
            // Seconds left until GuildInfo's m_Shabake_end_time, clamped at 0. For example, 125
            // seconds shows as 2 and 5. Here "/n" is replaced in the format string before
            // formatting.
            int second = SingleInstance<GuildInfo>.instance.m_Shabake_end_time - (int)Helpers.serverTime;
            second = second <= 0 ? 0 : second;
            m_countdown.text = string.Format(Helpers.Language(400034).Replace(@"/n", "\n"), (int)(second / 60), (int)(second % 60));
        }
    }

    /// <summary>
    /// The link is read at the last UICamera hit point, so the route depends on where inside the
    /// label the click landed.
    /// </summary>
    void Honour0OnClick(GameObject sender)
    {
        FindHonourPath(m_honour0.GetUrlAtPosition(UICamera.lastHit.point));
    }
    void Honour1OnClick(GameObject sender)
    {
        FindHonourPath(m_honour1.GetUrlAtPosition(UICamera.lastHit.point));
    }
    void Honour2OnClick(GameObject sender)
    {
        FindHonourPath(m_honour2.GetUrlAtPosition(UICamera.lastHit.point));
    }

    /// <summary>
    /// Does nothing without data, or when the link is empty, is not an integer, or is outside
    /// m_data.pos. For a valid index, it sets the monster use type and picks m_useId, then starts
    /// pathfinding to pos[index] on the current map ID.
    /// </summary>
    void FindHonourPath(string url)
    {
        if (m_data != null)
        {
            if (string.IsNullOrEmpty(url) == false)
            {
                int index = -1;
                if (int.TryParse(url, out index) == true)
                {
                    if (index >= 0 && index < m_data.pos.Length)
                    {
                        SingleInstance<AutoRealize>.instance.m_useType = ShoesUse_Type.Monster;
                        // dic maps keys to label slots, so this reverse lookup finds the key for
                        // the clicked slot, stopping at the first match.
                        foreach (var item in m_data.dic)
                        {
                            if (item.Value == index)
                            {
                                SingleInstance<AutoRealize>.instance.m_useId = item.Key;
                                break;
                            }
                        }
                        SingleInstance<AutoRealize>.instance.BeginFindWay(new AutoTarget(SingleInstance<GameGlobalData>.instance.mapData.m_mapID, m_data.pos[index]), null);
                    }
                }
            }
        }
    }
}
