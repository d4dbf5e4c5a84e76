/*
 * Keeps the client's social lists: friends, pending friend requests, nearby players, enemies and a
 * recent-contacts dictionary. FirstRequestInit asks the map server for the full friend list until
 * Init has filled the lists from the reply. Later server messages then patch single entries
 * through the Add, Refresh, Delete and Update methods. Friend, nearby and enemy lists are
 * re-sorted after additions and updates, while requests keep their arrival order with the newest
 * first. The getters hand out the live collections, so callers see every later change.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoNetWorkMessage;

public class FriendManager : SingleInstance.SingleInstance<FriendManager>
{
    private List<FriendData> m_friend;
    private List<FriendData> m_validate;
    private List<FriendData> m_nearby;
    private List<EnemyData> m_enemydata;
    private Dictionary<string, FriendData> m_recent;

    /// <summary>
    /// Set only at the very end of Init, and read by FirstRequestInit to stop further list
    /// requests.
    /// </summary>
    private bool m_init;
    private float m_time;
    /// <summary>
    /// Init sets it from whether any request exists, and ValidateRefresh raises it when a new
    /// requester appears. Otherwise it changes only through its setter.
    /// </summary>
    private bool m_isExistNewValidate;
    private Friend_Option_Type m_mainOption = Friend_Option_Type.Friend;

    public FriendManager()
    {
        m_friend = new List<FriendData>();
        m_validate = new List<FriendData>();
        m_nearby = new List<FriendData>();
        m_enemydata = new List<EnemyData>();    
        m_recent = new Dictionary<string, FriendData>();
    }

    public List<FriendData> friend
    {
        get
        {
            return m_friend;
        }
    }

    public List<FriendData> validate
    {
        get
        {
            return m_validate;
        }
    }

    public List<FriendData> nearby
    {
        get
        {
            return m_nearby;
        }
    }

    public List<EnemyData> enemydata
    {
      get
      {
        return m_enemydata;
      }
    }
    public Dictionary<string, FriendData> recent
    {
        get
        {
            return m_recent;
        }
    }

    public float time
    {
        get
        {
            return m_time;
        }
        set
        {
            m_time = value;
        }
    }

    public bool isExistNewValidate
    {
        get
        {
            return m_isExistNewValidate;
        }
        set
        {
            m_isExistNewValidate = value;
        }
    }

    public Friend_Option_Type mainOption
    {
        get
        {
            return m_mainOption;
        }
        set
        {
            m_mainOption = value;
        }
    }

    /// <summary>
    /// Until Init has run, each call sends another request, because m_init is not set when the
    /// message is sent.
    /// </summary>
    public void FirstRequestInit()
    {
        if (!m_init)
        {
            c2gs_friend_list msg = new c2gs_friend_list();
            SingleInstance.SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_friend_list);
        }
    }
    /// <summary>
    /// Replaces every list from one full reply. Requests are kept in server order and are not
    /// sorted. The reminder event fires before the nearby and enemy lists are rebuilt, so listeners
    /// at that moment see the new friends and requests but the old nearby and enemy lists.
    /// </summary>
    public void Init(ProtoNetWorkMessage.gs2c_friend_list friends)
    {
        FriendData friend = null;
        m_friend.Clear();
        for (int i = 0; i < friends.friend_list.Count; i++)
        {
            friend = new FriendData(friends.friend_list[i], Friend_Option_Type.Friend);
            m_friend.Add(friend);
        }
        m_friend.Sort(Comparison);

        m_validate.Clear();
        for (int i = 0; i < friends.apply_list.Count; i++)
        {
            friend = new FriendData(friends.apply_list[i], Friend_Option_Type.Validate);
            m_validate.Add(friend);
        }
        m_isExistNewValidate = m_validate.Count > 0;
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.FriendReminder);//通知好友界面红点显示
        NearbyRefresh();

        m_enemydata.Clear();
        for (int i = 0; i < friends.army_list.Count; i++)
        {
          m_enemydata.Add(new EnemyData(friends.army_list[i]));
        }
        m_enemydata.Sort(Comparison);
        
        // No method here adds to the recent dictionary; Init only empties it.
        m_recent.Clear();
        m_init = true;
    }

    /// <summary>
    /// Rebuilds the nearby list from the players PlayerManager currently holds, skipping the local
    /// player by id. Each entry is built from a fresh friend_info: sex is fixed to Male, online to
    /// Online, and camp_id is never set.
    /// </summary>
    public void NearbyRefresh()
    {
        Dictionary<long, PlayerBase> players = SingleInstance.SingleInstance<PlayerManager>.instance.players;
        m_nearby.Clear();
        foreach (PlayerBase player in players.Values)
        {
            if (player.m_info.m_ID != Helpers.playerInfo.m_ID)
            {
                friend_info _info = new friend_info();
                _info.player_id = player.m_info.m_ID;
                _info.name = player.m_info.m_name;
                _info.level = player.m_info.m_level;
                _info.career = player.m_info.m_career;
                _info.sex = (int)CommonEnum.Sex_Type.Male;
                _info.fight = player.m_info.m_fightIngcapacity;
                _info.online = (int)Online_State_Type.Online;
                FriendData friend = new FriendData(_info, Friend_Option_Type.Nearby);
                m_nearby.Add(friend);
            }
        }
        m_nearby.Sort(Comparison);
    }

    /// <summary>
    /// A player already in the list is added a second time; Get and HaveFriend then find whichever
    /// copy sorts first.
    /// </summary>
    public void AddFriend(friend_info friend)
    {
        FriendData data = new FriendData(friend, Friend_Option_Type.Friend);
        m_friend.Add(data);
        m_friend.Sort(Comparison);
    }

    /// <summary>
    /// A value of -1 in a field means unchanged. Example: an update with level 40, fight -1, camp
    /// -1 and online 1 changes only level and online. An unknown id changes nothing, but the list
    /// is still re-sorted.
    /// </summary>
    public void FriendRefresh(gs2c_friend_update friend)
    {
        FriendData data = Get(m_friend, friend.player_id);
        if (data != null)
        {
            if (friend.level != -1)
            {
                data.SetLevel(friend.level);
            }
            if (friend.fight != -1)
            {
                data.SetFight(friend.fight);
            }
            if (friend.camp_id != -1)
            {
                data.SetCamp(friend.camp_id);
            }
            if (friend.online != -1)
            {
                data.SetOnline(friend.online);
            }
        }
        m_friend.Sort(Comparison);
    }

    public void FriendDelete(long friendId)
    {
        FriendData data = Get(m_friend, friendId);
        if (data != null)
        {
            m_friend.Remove(data);
        }
    }

    /// <summary>
    /// For a known requester, all four fields are overwritten with no -1 check. A new requester is
    /// inserted at index 0, so the newest is shown first, and the new-request flag is raised; the
    /// list is not sorted.
    /// </summary>
    public void ValidateRefresh(friend_info friend)
    {
        FriendData data = Get(m_validate, friend.player_id);
        if (data != null)
        {
            data.SetCamp(friend.camp_id);
            data.SetFight(friend.fight);
            data.SetLevel(friend.level);
            data.SetOnline(friend.online);
        }
        else
        {
            data = new FriendData(friend, Friend_Option_Type.Validate);
            m_validate.Insert(0, data);
            m_isExistNewValidate = true;
        }
    }

    public void ValidateDelete(long friendId)
    {
        FriendData data = Get(m_validate, friendId);
        if (data != null)
        {
            m_validate.Remove(data);
        }
    }

    /// <summary>
    /// Linear scan that returns the first entry with the id. It returns null for a null list or
    /// when nothing matches.
    /// </summary>
    private FriendData Get(List<FriendData> list, long playerId)
    {
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].friendId == playerId)
                {
                    return list[i];
                }
            }
        }
        return null;
    }

    public bool HaveFriend(long firendId)
    {
        for (int i = 0; i < m_friend.Count; i++)
        {
            if (m_friend[i].friendId == firendId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Orders by online value descending, then level descending, then career value ascending.
    /// Example: two entries with equal online values at levels 30 and 25 put 30 first. At equal
    /// levels, the lower career value comes first.
    /// </summary>
    private static int Comparison(FriendData c0, FriendData c1)
    {
        if (c0.online == c1.online)
        {
            if (c0.level == c1.level)
            {
                return ((int)c0.career).CompareTo((int)c1.career);
            }
            return c1.level.CompareTo(c0.level);
        }
        return ((int)c1.online).CompareTo((int)c0.online);
    }

    /// <summary>
    /// List&lt;EnemyData&gt;.Sort picks this overload as the more specific match, so enemies are
    /// ordered only by online value, descending. List.Sort is unstable, so enemies with equal
    /// online values have no fixed order.
    /// </summary>
    private static int Comparison(EnemyData c0, EnemyData c1)
    {
      return ((int)c1.online).CompareTo((int)c0.online);
    }

    public void AddEnemyData(army_info _info)
    {
      EnemyData newEnemyData = new EnemyData(_info);
      m_enemydata.Add(newEnemyData);
      m_enemydata.Sort(Comparison);
    }

    public void DeleteEnemyData(long _playerID)
    {
      EnemyData enemyData = m_enemydata.Find(x => x.friendId.Equals(_playerID));
      if (enemyData != null)
      {
        m_enemydata.Remove(enemyData);
      }
    }

    /// <summary>
    /// Uses the same -1 convention as FriendRefresh for level, fight and camp, but the online value
    /// is applied unconditionally.
    /// </summary>
    public void UpdateEnemyData(gs2c_army_update _msg)
    {
      EnemyData enemyData = m_enemydata.Find(x => x.friendId.Equals(_msg.player_id));
      if (enemyData != null)
      {
        if (_msg.level != -1)
        {
          enemyData.SetLevel(_msg.level);
        }
        if (_msg.fight != -1)
        {
          enemyData.SetFight(_msg.fight);
        }
        if (_msg.camp_id != -1)
        {
          enemyData.SetCamp(_msg.camp_id);
        }
        enemyData.SetOnline(_msg.online);
      }
      m_enemydata.Sort(Comparison);
    }
}
