/*
 * Keeps the player's guild state as the server's league messages report it. Both public InitInfo
 * overloads pass their league_detail to one private copier. The list setters clear their list and
 * rebuild it from the message. The Send methods only send a request on MapServer. RemoveMember and
 * SetChangeLeader also raise Guild_Ref_Member so member views can refresh, and Clear resets the
 * guild after leaving.
 */
using System.Collections.Generic;
using ProtoNetWorkMessage;
using SingleInstance;

/// <summary>
/// The player's guild: its info, members, applicants, buildings, shop and siege state, kept from
/// the server's league messages; the Send methods ask the server for them.
/// </summary>
public class GuildInfo : SingleInstance<GuildInfo>
{
    /// <summary>
    /// One entry of the guild shop.
    /// </summary>
    public class ShopItem
    {
        public int m_id;
        public int m_itemId;
        public int m_price;
        /// <summary>
        /// Holds the message's left_num as it stood when the shop list arrived; nothing here lowers
        /// it after a purchase.
        /// </summary>
        public int m_limit;
    }

    /// <summary>
    /// Set true by InitInfo, set by the Leagueid setter to whether the id is non-zero, and set
    /// false by Clear.
    /// </summary>
    public bool m_haveGuild;
    public long m_leagueId;
    public string m_name = string.Empty;
    public int m_level;
    public long m_leaderId;
    public string m_leaderName = string.Empty;
    public string m_announcement = string.Empty;
    /// <summary>
    /// 0 member, 1 deputy, 2 leader.
    /// </summary>
    public int m_role;
    public int m_fund;
    public int m_wuzi;
    public int m_roleDevote;
    public int m_roleTotalDevote;
    /// <summary>
    /// Donations made today.
    /// </summary>
    public int m_devote;
    public int m_shopLv;
    /// <summary>
    /// The collection and personal bonus fields hold the building levels collec_lv and person_lv,
    /// which GetBuildDef can look up as building types 2 and 3.
    /// </summary>
    public int m_collecBouns;
    public int m_personBouns;
    public int m_shopTime;

    public List<GuildMemberInfo> m_members = new List<GuildMemberInfo>();
    public List<GuildMemberInfo> m_applyInfo = new List<GuildMemberInfo>();
    public List<ShopItem> m_guildShop = new List<ShopItem>();
    public List<CollecBonusData> m_cjgInfos = new List<CollecBonusData>();
    public List<PerBonusData> m_skillInfos = new List<PerBonusData>();
    /// <summary>
    /// Guild names seen so far, by guild id.
    /// </summary>
    public Dictionary<long, string> m_leagueName = new Dictionary<long, string>();

    // Guild copy: state per copy level (1 open, 2 done), the current copy and its rewards.
    public Dictionary<int, int> m_copyInfo = new Dictionary<int, int>();
    public bool m_copyRe;
    public Copy_infoDef m_currentDef;
    public List<int> m_copyreward = new List<int>();
    public bool m_isKill;
    public long m_endtime;
    public int m_currentDamage;

    // Guild house (warehouse) and auction.
    public int warehouse_num;
    public int warehouse_total_num;
    public int devote_num;
    public List<Auction_Info> m_GuildAuctionInfo = new List<Auction_Info>();

    // Castle siege.
    public int war_round_type;
    public int m_ActivityState;
    public int host_league_daily_award;
    public int host_player_award;
    public int loser_award;
    public int winer_award;
    public int m_Shabake_end_time;

    /// <summary>
    /// The player's guild id from the player's properties; 0 is no guild.
    /// </summary>
    public long Leagueid
    {
        // Has a setter only: readers use m_leagueId and m_haveGuild, which it keeps in step. For
        // example, 0 gives m_haveGuild false, and 12 gives true.
        set
        {
            m_leagueId = value;
            m_haveGuild = value != 0;
        }
    }

    /// <summary>
    /// A siege reward is waiting to be claimed.
    /// </summary>
    public bool CanGetReward
    {
        // Only a flag equal to exactly 1 counts, so any other value of a flag does not make a
        // reward waiting.
        get { return host_league_daily_award == 1 || host_player_award == 1 || loser_award == 1 || winer_award == 1; }
    }

    public void InitInfo(gs2c_get_league_info msg)
    {
        InitInfo(msg.info);
    }

    public void InitInfo(gs2c_create_league msg)
    {
        InitInfo(msg.info);
    }

    void InitInfo(league_detail info)
    {
        // A message without detail leaves every field as it was, m_haveGuild included, so such a
        // reply never drops the guild.
        if (info == null)
        {
            return;
        }
        m_haveGuild = true;
        m_leagueId = info.id;
        m_name = info.name;
        // Also caches our own guild's name, so GetLeagueName finds it through the same lookup as
        // other guilds.
        m_leagueName[info.id] = info.name;
        m_level = info.level;
        m_leaderId = info.leader_id;
        m_leaderName = info.leader_name;
        m_announcement = info.announcement;
        m_role = info.role;
        m_fund = info.fund;
        m_wuzi = info.wuzi;
        m_roleDevote = info.devote;
        m_roleTotalDevote = info.total_devote;
        m_devote = info.devote_count;
        m_shopLv = info.shop_lv;
        m_collecBouns = info.collec_lv;
        m_personBouns = info.person_lv;
        warehouse_num = info.warehouse_num;
        warehouse_total_num = info.warehouse_total_num;
        devote_num = info.house_devote_num;
        // Rebuilt from the id list on each update, so bonuses missing from the new list do not
        // linger.
        m_cjgInfos.Clear();
        for (int i = 0; i < info.cjg_ids.Count; i++)
        {
            m_cjgInfos.Add(new CollecBonusData(info.cjg_ids[i]));
        }
        // Replaces the dictionary with a fresh copy of the message's map, so anyone holding the
        // old m_copyInfo keeps the old entries.
        m_copyInfo = new Dictionary<int, int>(info.copy_info);
    }

    /// <summary>
    /// Forgets the guild after leaving it.
    /// </summary>
    public void Clear()
    {
        // Leaves the m_leagueName cache, the warehouse counts, the siege fields and the copy
        // fields other than m_copyInfo and m_copyRe as they were.
        m_haveGuild = false;
        m_leagueId = 0;
        m_name = string.Empty;
        m_level = 0;
        m_leaderId = 0;
        m_leaderName = string.Empty;
        m_announcement = string.Empty;
        m_role = 0;
        m_fund = 0;
        m_wuzi = 0;
        m_roleDevote = 0;
        m_roleTotalDevote = 0;
        m_devote = 0;
        m_shopLv = 0;
        m_collecBouns = 0;
        m_personBouns = 0;
        m_members.Clear();
        m_applyInfo.Clear();
        m_guildShop.Clear();
        m_cjgInfos.Clear();
        m_skillInfos.Clear();
        m_copyInfo.Clear();
        m_copyRe = false;
        m_GuildAuctionInfo.Clear();
    }

    /// <summary>
    /// The name of a guild by id: ours, or one seen in a guild list; empty when unknown.
    /// </summary>
    public string GetLeagueName(long id)
    {
        string name;
        // Id 0 is never looked up, so it always gives an empty string.
        if (id != 0 && m_leagueName.TryGetValue(id, out name))
        {
            return name;
        }
        // Falls back to our own guild when the cache lacks the id. For example, with id 5 uncached
        // and m_leagueId 5, the result is m_name.
        return id != 0 && id == m_leagueId ? m_name : string.Empty;
    }

    /// <summary>
    /// The building row of a building type (1 shop, 2 collection bonus, 3 personal bonus) at a
    /// level, or null.
    /// </summary>
    public LeagueBuildingDef GetBuildDef(int type, int level)
    {
        // Linear scan over every building row, returning the first whose type and level both
        // match.
        foreach (LeagueBuildingDef def in LeagueBuildingDefManager.instance.data.Values)
        {
            if (def.m_type == type && def.m_level == level)
            {
                return def;
            }
        }
        return null;
    }

    public void SetMemberInfo(gs2c_get_league_member msg)
    {
        // Replaces the whole list with the message's members, so after paging only the most
        // recently received page is held.
        m_members.Clear();
        for (int i = 0; i < msg.member_list.Count; i++)
        {
            m_members.Add(new GuildMemberInfo(msg.member_list[i]));
        }
    }

    public void SetApplyInfo(gs2c_open_apply_league msg)
    {
        // Same as members: the applicant list holds only the latest message's entries.
        m_applyInfo.Clear();
        for (int i = 0; i < msg.apply_list.Count; i++)
        {
            m_applyInfo.Add(new GuildMemberInfo(msg.apply_list[i]));
        }
    }

    public GuildMemberInfo GetMember(long id)
    {
        // Gives null when no member has the id.
        return m_members.Find(x => x.m_id == id);
    }

    public void RemoveMember(long id)
    {
        // Removes every entry with the id, or none; the refresh event is raised either way.
        m_members.RemoveAll(x => x.m_id == id);
        UIEventManager.instance.OnEvent(UIEventEnum.Guild_Ref_Member);
    }

    /// <summary>
    /// The old leader becomes a member and the new one leader, in the list and for ourselves.
    /// </summary>
    public void SetChangeLeader(gs2c_change_leader_league msg)
    {
        // Both checks run on each entry, so the roles are right even if the list order puts the
        // new leader first. Members with other ids, deputies included, keep their role.
        for (int i = 0; i < m_members.Count; i++)
        {
            if (m_members[i].m_id == msg.old_leader_id)
            {
                m_members[i].m_role = 0;
            }
            if (m_members[i].m_id == msg.new_leader_id)
            {
                m_members[i].m_role = 2;
            }
        }
        // Our own m_role changes only when we are one of the two players; otherwise it is
        // unchanged.
        long self = Helpers.playerData.m_info.m_ID;
        if (self == msg.new_leader_id)
        {
            m_role = 2;
        }
        else if (self == msg.old_leader_id)
        {
            m_role = 0;
        }
        UIEventManager.instance.OnEvent(UIEventEnum.Guild_Ref_Member);
    }

    public void InitShopInfo(gs2c_get_leagueshop_items msg)
    {
        // Rebuilt wholesale from the message, in the server's order.
        m_guildShop.Clear();
        for (int i = 0; i < msg.items.Count; i++)
        {
            ShopItem item = new ShopItem();
            item.m_id = msg.items[i].shop_id;
            item.m_itemId = msg.items[i].item_id;
            item.m_price = msg.items[i].price;
            item.m_limit = msg.items[i].left_num;
            m_guildShop.Add(item);
        }
    }

    public void InitSkillInfo(List<int> ids)
    {
        // Same rebuild for the personal bonuses, from a plain id list rather than a message.
        m_skillInfos.Clear();
        for (int i = 0; i < ids.Count; i++)
        {
            m_skillInfos.Add(new PerBonusData(ids[i]));
        }
    }

    /// <summary>
    /// Each Send method builds its request, fills any page or id, and sends it with the matching
    /// command code. The answer arrives as a separate message, so nothing here changes state at
    /// send time.
    /// </summary>
    public void SendMsgToGetGuildInfo()
    {
        MapServer.instance.Send(new c2gs_get_league_info(), GameCode.cmd_c2gs_get_league_info);
    }

    public void SendMsgGetMemberInfo(int page)
    {
        c2gs_get_league_member msg = new c2gs_get_league_member();
        // Page number as the caller gives it; SetMemberInfo keeps whatever page the answer holds.
        msg.page = page;
        MapServer.instance.Send(msg, GameCode.cmd_c2gs_get_league_member);
    }

    public void SendMsgGetApplyInfo(int page)
    {
        c2gs_open_apply_league msg = new c2gs_open_apply_league();
        msg.page = page;
        MapServer.instance.Send(msg, GameCode.cmd_c2gs_open_apply_league);
    }

    /// <summary>
    /// Asks for the siege schedule; the answer raises Guild_ShabakePush.
    /// </summary>
    public void CheckSandTime()
    {
        MapServer.instance.Send(new c2gs_shabake_time(), GameCode.cmd_c2gs_shabake_time);
    }

    public void SendOpenShabakeMsg()
    {
        MapServer.instance.Send(new c2gs_open_shabake(), GameCode.cmd_c2gs_open_shabake);
    }

    public void SendGetShabakeAward(int id)
    {
        c2gs_get_shabake_award msg = new c2gs_get_shabake_award();
        // Id of the siege reward to claim, passed to the server unchanged; CanGetReward does not
        // change until new award flags arrive.
        msg.id = id;
        MapServer.instance.Send(msg, GameCode.cmd_c2gs_get_shabake_award);
    }

    public void SendOpenCopyLeagueMsg()
    {
        MapServer.instance.Send(new c2gs_open_copy_league(), GameCode.cmd_c2gs_open_copy_league);
    }

    public void SendHouseOpen()
    {
        MapServer.instance.Send(new c2gs_house_open(), GameCode.cmd_c2gs_house_open);
    }

    public void SendHouseItemDonate(long id)
    {
        c2gs_house_donate msg = new c2gs_house_donate();
        // Id of the item to donate to the guild house, sent as given.
        msg.id = id;
        MapServer.instance.Send(msg, GameCode.cmd_c2gs_house_donate);
    }

    public void SendHouseLogs()
    {
        MapServer.instance.Send(new c2gs_house_logs(), GameCode.cmd_c2gs_house_logs);
    }

    public void SendOpenGuildAuctionMsg()
    {
        MapServer.instance.Send(new c2gs_open_league_auction(), GameCode.cmd_c2gs_open_league_auction);
    }

    /// <summary>
    /// Pairs with SendOpenGuildAuctionMsg; m_GuildAuctionInfo is not cleared here.
    /// </summary>
    public void SendCloseGuildAuctionMsg()
    {
        MapServer.instance.Send(new c2gs_close_league_auction(), GameCode.cmd_c2gs_close_league_auction);
    }
}
