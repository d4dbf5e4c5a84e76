using System.Collections.Generic;
using ProtoNetWorkMessage;
using UnityEngine;

/// <summary>
/// 沙巴克王城战: the three siege flags and the guild holding each. The flags come from the
/// activity's args, "flagId,x,z;flagId,x,z;flagId,x,z": dic maps a flag id to its index 0..2 and
/// pos holds each flag's place on the map.
/// </summary>
public class SandCityWarActivityData : ActivityDataBase
{
    public Dictionary<int, int> dic = new Dictionary<int, int>();
    public Vector3[] pos;
    public string league_name1 = string.Empty;
    public string league_name2 = string.Empty;
    public string league_name3 = string.Empty;

    public SandCityWarActivityData(ActivityDef def) : base(def)
    {
        string[] flags = def == null || string.IsNullOrEmpty(def.m_args) ? new string[0] : def.m_args.Split(';');
        pos = new Vector3[flags.Length];
        for (int i = 0; i < flags.Length; i++)
        {
            string[] values = flags[i].Split(',');
            dic[int.Parse(values[0])] = i;
            pos[i] = new Vector3(float.Parse(values[1]), 0f, float.Parse(values[2]));
        }
    }

    /// <summary>
    /// The holders of the three flags, in flag order, and the siege's end time.
    /// </summary>
    public void InitMsg(gs2c_shabake_info msg)
    {
        league_name1 = msg.league_names.Count > 0 ? msg.league_names[0] : string.Empty;
        league_name2 = msg.league_names.Count > 1 ? msg.league_names[1] : string.Empty;
        league_name3 = msg.league_names.Count > 2 ? msg.league_names[2] : string.Empty;
        SingleInstance.SingleInstance<GuildInfo>.instance.m_Shabake_end_time = msg.end_time;
    }

    /// <summary>
    /// A flag (by id) changed hands.
    /// </summary>
    public void UpdateMsg(gs2c_update_shabake_info msg)
    {
        int index;
        if (!dic.TryGetValue(msg.id, out index))
        {
            return;
        }
        switch (index)
        {
            case 0:
                league_name1 = msg.league_name;
                break;
            case 1:
                league_name2 = msg.league_name;
                break;
            case 2:
                league_name3 = msg.league_name;
                break;
        }
    }
}
