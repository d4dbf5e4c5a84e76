using System.Collections.Generic;
using ProtoNetWorkMessage;

/// <summary>
/// Data of the worship of the castle's lord: the lord's name, the flowers and rotten eggs the lord
/// got, and each worship kind's count left today; Worship sends the player's choice.
/// </summary>
public class WorshipSystemManager : SingleInstance.SingleInstance<WorshipSystemManager>
{
    private Dictionary<Worship_Type, WorshipData> m_data = new Dictionary<Worship_Type, WorshipData>();
    private string m_hostName = string.Empty;

    public int flower;
    public int rottenEgg;

    public WorshipSystemManager()
    {
        foreach (Worship_Type type in System.Enum.GetValues(typeof(Worship_Type)))
        {
            m_data.Add(type, new WorshipData(type));
        }
    }

    public string hostName
    {
        get { return m_hostName; }
    }

    public void SetWorshipData(gs2c_worship_info info)
    {
        m_hostName = info.host_name;
        flower = info.flower;
        rottenEgg = info.rotten_egg;
        foreach (WorshipData data in m_data.Values)
        {
            int index = (int)data.type - 1;
            data.SetSurplus(index < info.left_count.Count ? info.left_count[index] : 0);
        }
    }

    public WorshipData GetWorshipData(Worship_Type type)
    {
        WorshipData data;
        return m_data.TryGetValue(type, out data) ? data : null;
    }

    public void Worship(Worship_Type type)
    {
        c2gs_worship msg = new c2gs_worship();
        msg.operation_type = (int)type;
        MapServer.instance.Send(msg, GameCode.cmd_c2gs_worship);
    }
}
