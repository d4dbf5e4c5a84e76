/*
 * Builds the dungeon list and per-dungeon entry counts from the Copy_info table and server
 * updates. CopyMap parses one table row: VIP purchase caps indexed by VIP level, the reward list
 * for the player's career, the allowed days and a follow-level pair. CopyMapManager.Init creates a
 * CopyMap for every type 1 row and stores each one both by id and in a list grouped by map type.
 * It then overlays the server's enter, remaining and bought counts. Init must run before GetList
 * or Ref, because it creates the grouping dictionary. InitCurCopyMap separately fills the boss and
 * lucky-reward arrays for the current map id and then raises CopyMap_RefreshNumber.
 */
using System;
using System.Collections.Generic;
using SingleInstance;
using ProtoNetWorkMessage;
using ProtoBuf;
using ProtoNetWorkManager;
using UnityEngine;

/// <summary>
/// 副本奖励
/// </summary>
public class CopyMapReward
{
    public int m_itemID;
    public int m_number;
}

/// <summary>
/// 副本Map
/// </summary>
public class CopyMap
{
    /// <summary>
    /// 副本ID
    /// </summary>
    public int m_mapID;
    /// <summary>
    /// 功能表ID
    /// </summary>
    public int m_cdID;
    /// <summary>
    /// 已进入次数
    /// </summary>
    public int m_enterCount;
    /// <summary>
    /// 已购买次数
    /// </summary>
    public int m_buyCount;
    /// <summary>
    /// VIP可购买次数
    /// </summary>
    public int m_canBuyCount;
    /// <summary>
    /// 剩余次数
    /// </summary>
    public int m_remainCount;
    /// <summary>
    /// VIP数据
    /// </summary>
    public int[] m_vipData;
    /// <summary>
    /// 副本信息
    /// </summary>
    public Copy_infoDef m_info;
    /// <summary>
    /// 物品信息
    /// </summary>
    public List<CopyMapReward> m_reward;
    ///是否跟随玩家等级
    public string m_isFowlleLv = string.Empty;
    //跟随玩家等级参数
    public string m_fowlleLv = string.Empty;
    //可进入时间
    public List<int> m_dayList = new List<int>();

    /// <summary>
    /// remainCount is the starting remaining count (Init passes the row's m_free_cd), and vip is a
    /// ';'-separated list of ints, one per VIP level.
    /// </summary>
    public CopyMap(int id, int remainCount, string vip)
    {

        this.m_info = Copy_infoDefManager.instance.GetDataByID(id);
        this.m_mapID = id;
        this.m_reward = new List<CopyMapReward>();
        this.m_remainCount = remainCount;
        this.m_cdID = this.m_info.m_cd_Id;
        this.m_buyCount = 0;
        int level = GameGlobalData.instance.playerData.VipLevel;
        string redVip = vip;
        if (redVip != string.Empty)
        {
            // For example "0;1;2" gives m_vipData {0,1,2}, so a player at VIP level 2 may buy 2
            // entries.
            string[] temp = redVip.Split(';');
            m_vipData = new int[temp.Length];
            for (int i = 0; i < temp.Length; i++)
            {
                m_vipData[i] = int.Parse(temp[i]);
            }

            // When vip is empty, m_vipData stays null and m_canBuyCount stays 0, and VipLevelUp
            // skips such maps.
            this.m_canBuyCount = GetVipData();
        }

        // Only the reward column for the player's career is read. Each entry is "itemId,count",
        // and entries without exactly two parts are dropped: "101,2;102,5" gives two rewards.
        switch (GameGlobalData.instance.playerData.m_info.m_career)
        {
            case (int)CharacterCareer.Soldier:
                if (this.m_info.m_items_zs != string.Empty)
                {
                    string[] item = this.m_info.m_items_zs.Split(';');
                    foreach (string s in item)
                    {
                        string[] ss = s.Split(',');
                        if (ss.Length == 2)
                        {
                            CopyMapReward temp = new CopyMapReward();
                            temp.m_itemID = int.Parse(ss[0]);
                            temp.m_number = int.Parse(ss[1]);
                            this.m_reward.Add(temp);
                        }
                    }
                }
                break;
            case (int)CharacterCareer.Sniper:
                if (this.m_info.m_items_ds != string.Empty)
                {
                    string[] item = this.m_info.m_items_ds.Split(';');
                    foreach (string s in item)
                    {
                        string[] ss = s.Split(',');
                        if (ss.Length == 2)
                        {
                            CopyMapReward temp = new CopyMapReward();
                            temp.m_itemID = int.Parse(ss[0]);
                            temp.m_number = int.Parse(ss[1]);
                            this.m_reward.Add(temp);
                        }
                    }
                }
                break;
            case (int)CharacterCareer.Magician:
                if (this.m_info.m_items_fs != string.Empty)
                {
                    string[] item = this.m_info.m_items_fs.Split(';');
                    foreach (string s in item)
                    {
                        string[] ss = s.Split(',');
                        if (ss.Length == 2)
                        {
                            CopyMapReward temp = new CopyMapReward();
                            temp.m_itemID = int.Parse(ss[0]);
                            temp.m_number = int.Parse(ss[1]);
                            this.m_reward.Add(temp);
                        }
                    }
                }
                break;
        }

        // The days are stored as ints split on ';': "1;3;5" gives [1,3,5].
        if (this.m_info.m_days != string.Empty)
        { 
            string[] item = this.m_info.m_days.Split(';');
            m_dayList.Clear();
            for(int i =0; i< item.Length;i++)
            {
                m_dayList.Add(int.Parse(item[i]));
            }
        }

        {
            // The first part is kept as the follow flag and the second as its parameter: "1;5"
            // gives "1" and "5". An empty first part leaves both fields empty.
            string[] item = this.m_info.m_followLv.Split(';');
            if (item != null && !string.IsNullOrEmpty(item[0]))
            {
                this.m_isFowlleLv =  item[0];
                this.m_fowlleLv = item[1];
            }
        }
    }

    public int GetVipData()
    {
        int level = GameGlobalData.instance.playerData.VipLevel;
        // A VIP level past the end of the table gives -1 instead of a count.
        if (level < m_vipData.Length)
        {
            return m_vipData[level];
        }
        else
        {
            return -1;
        }
    }

}

/// <summary>
/// 副本Map管理
/// </summary>
public class CopyMapManager : SingleInstance<CopyMapManager>
{
    public string m_copyMapName = string.Empty;
    public int[] m_Number;
    public int[] m_monsterID;
    public int[] m_NumberNow;
    public int[] m_rewardType;
    public int[] m_rewardNumber;
    public int m_copyTime;

    /// <summary>
    /// Keyed by Copy_infoDef id; it holds only type 1 rows, and DeviceLvUp rows are not included.
    /// </summary>
    private Dictionary<int, CopyMap> m_dic;
    public Dictionary<int, CopyMap> dic { get { return m_dic; } }

    public IList<player_copy_cd_info> m_infos;
    private int m_infoId;

    public int infoId
    {
        get { return m_infoId; }
        set{ m_infoId = value;}
    }
    /// <summary>
    /// Holds the same CopyMap objects as m_dic, grouped by m_mapType, so count updates made through
    /// m_dic also appear in these lists.
    /// </summary>
    private Dictionary<int, List<CopyMap>> m_typeDic;

    public CopyMapManager()
    {
        this.m_dic = new Dictionary<int, CopyMap>();
    }

    /// <summary>
    /// Every table row whose m_mapID matches is used. Boss entries are "monsterId,count":
    /// "2001,3;2002,1" gives m_monsterID {2001,2002} and m_Number {3,1}, and m_NumberNow starts at
    /// all zeros.
    /// </summary>
    public void InitCurCopyMap(int mapID)
    {
        List<Copy_infoDef> list = new List<Copy_infoDef>(Copy_infoDefManager.instance.data.Values);
        foreach (Copy_infoDef item in list)
        {
            if(item.m_mapID == mapID)
            {
                string monster = item.m_boss_id;
                if (monster == string.Empty)
                {
                    return;
                }
                else
                {
                    string[] temp = monster.Split(';');
                    if (temp.Length == 0)
                    {
                        return;
                    }

                    m_Number = new int[temp.Length];
                    m_monsterID = new int[temp.Length];
                    m_NumberNow = new int[temp.Length];

                    char ca = ',';
                    int i = 0;
                    foreach (string s in temp)
                    {
                        string[] ss = s.Split(ca);
                        if (ss.Length == 2)
                        {
                            m_monsterID[i] = int.Parse(ss[0]);
                            m_Number[i] = int.Parse(ss[1]);
                            i++;
                        }
                    }
                }

                string reward = item.m_lucky_items;
                if (reward == string.Empty)
                {
                    return;
                }
                else
                {
                    string[] temp = reward.Split(';');
                    if (temp.Length == 0)
                    {
                        return;
                    }
                    m_rewardType = new int[temp.Length];
                    m_rewardNumber = new int[temp.Length];

                    char ca = ',';
                    int i = 0;
                    foreach (string s in temp)
                    {
                        string[] ss = s.Split(ca);
                        // Lucky-reward entries have three parts, and only the first two are kept,
                        // as type and number.
                        if (ss.Length == 3)
                        {
                            m_rewardType[i] = int.Parse(ss[0]);
                            m_rewardNumber[i] = int.Parse(ss[1]);
                        }
                        i++;
                    }
                }

                // The display name is looked up through LanguageManager using the row's m_name
                // key.
                m_copyMapName = LanguageManager.instance.GetValueById(item.m_name);
            }
        }

        // The refresh event is raised once, after all rows have been scanned.
        UIEventManager.instance.OnEvent(UIEventEnum.CopyMap_RefreshNumber);
    }

    public void Init(IList<player_copy_cd_info> infos)
    {
        this.m_infos = infos;
        // Both dictionaries are rebuilt, so maps from any earlier Init are discarded.
        this.m_dic = new Dictionary<int, CopyMap>();
        m_typeDic = new Dictionary<int, List<CopyMap>>();
        //筛选默认
        List<Copy_infoDef> list = new List<Copy_infoDef>(Copy_infoDefManager.instance.data.Values);
        int level = Helpers.playerData.VipLevel;
        level = level <= 0 ? 0 : level;
        int count = 0;
        foreach (Copy_infoDef item in list)
        {
            // Only rows with m_type 1 become CopyMaps.
            if(item.m_type == 1)
            {
                CopyMap map = new CopyMap(item.m_id, item.m_free_cd, item.m_vip_BuyCount);
                //设备运送次数放到经验管理器里
                if(item.m_mapType == (int)CopyMapType.DeviceLvUp)
                {
                    Prerogativedata.instance.copyCount = map.m_remainCount;
                    // The device-upgrade row itself is never stored in m_dic; the scan goes on
                    // with the following rows.
                    continue;
                }
                m_dic.Add(item.m_id, map);
                if (!m_typeDic.ContainsKey(item.m_mapType))
                {
                    m_typeDic.Add(item.m_mapType, new List<CopyMap>());
                }
                m_typeDic[item.m_mapType].Add(map);
            }
        }
        //刷新服务端传来的数据
        foreach (player_copy_cd_info item in infos)
        {
            CopyMap map;
            // For a Material dungeon the server's copy_id is matched against each Material map's
            // m_cdID, and every map that matches receives the same counts.
            if (Copy_infoDefManager.instance.data.ContainsKey(item.copy_id) && Copy_infoDefManager.instance.data[item.copy_id].m_mapType == (int)CopyMapType.Material)
            {
                List<CopyMap> clist = GetList((int)CopyMapType.Material);
                foreach (var ite in clist)
                {
                    if (ite.m_cdID == item.copy_id) 
                        if (this.m_dic.TryGetValue(ite.m_info.m_id, out map))
                        {
                            map.m_enterCount = item.enter_cnt;
                            map.m_remainCount = item.remain_cnt;
                            map.m_buyCount = item.bought_cd_cnt;
                        }
                }
                continue;
            }
            // Other entries are matched directly by copy id; ids not in m_dic are ignored.
            if (this.m_dic.TryGetValue(item.copy_id, out map))
            {
                map.m_enterCount = item.enter_cnt;
                map.m_remainCount = item.remain_cnt;
                map.m_buyCount = item.bought_cd_cnt;
            }
        }
    }

    /// <summary>
    /// Recomputes each map's purchase cap from the player's current VIP level through GetVipData,
    /// skipping maps that have no VIP data.
    /// </summary>
    public void VipLevelUp(int vipLevel)
    {
        foreach (var item in m_dic)
        {
            if (item.Value.m_vipData == null)
                continue;
            item.Value.m_canBuyCount = item.Value.GetVipData();
        }
    }

    /// <summary>
    /// Applies a single server update with the same matching rule as Init: Material maps are
    /// matched through m_cdID, and all other maps by copy id.
    /// </summary>
    public void Ref(player_copy_cd_info info)
    {
        CopyMap map;
        if (Copy_infoDefManager.instance.data.ContainsKey(info.copy_id) && Copy_infoDefManager.instance.data[info.copy_id].m_mapType == (int)CopyMapType.Material)
        {
            List<CopyMap> list = GetList((int)CopyMapType.Material);
            foreach (var item in list)
            {
                if (item.m_cdID == info.copy_id) 
                    if (this.m_dic.TryGetValue(item.m_info.m_id, out map))
                    {
                        map.m_enterCount = info.enter_cnt;
                        map.m_remainCount = info.remain_cnt;
                        map.m_buyCount = info.bought_cd_cnt;
                    }
            }
            return;
        }
        if (this.m_dic.TryGetValue(info.copy_id, out map))
        {
            map.m_enterCount = info.enter_cnt;
            map.m_remainCount = info.remain_cnt;
            map.m_buyCount = info.bought_cd_cnt;
        }
    }

    /// <summary>
    /// Returns null for an id that is not in m_dic.
    /// </summary>
    public CopyMap Get(int id)
    {
        CopyMap map = null;
        if(this.m_dic.TryGetValue(id,out map))
            return map;
        return null;
    }

    /// <summary>
    /// Returns the stored list itself, so changes a caller makes to it show up in the manager. For
    /// an unknown type it returns the ExpCopy list if that exists; otherwise it logs an error and
    /// returns a new empty list.
    /// </summary>
    public List<CopyMap> GetList(short type)
    {
        if (m_typeDic.ContainsKey(type))
        {
            return m_typeDic[type];
        }
        else
        {
            if(m_typeDic.ContainsKey((int)CopyMapType.ExpCopy) )
                return m_typeDic[(int)CopyMapType.ExpCopy];
            else
                Debug.LogError("不存在此类型:" + type);
        }
        return new List<CopyMap>();
    }

}
