/*
 * Queues camp kill rescue notices from the server and hands them to the tips panel one at a time.
 * Add pushes each message onto a stack as a formatted entry. PopData moves the top entry into the
 * current slot, which GetCurData and the tips panel's actions then read. Clear empties both the
 * stack and the current slot.
 */
using System.Collections;
using System.Collections.Generic;
using SingleInstance;
public class CampKillData : SingleInstance<CampKillData>
{
	/// <summary>
	/// Last in, first out: the newest notice is shown before older ones.
	/// </summary>
	private Stack<CampKillDataInfo> m_data;
	private CampKillDataInfo m_curData;

	public CampKillData()
	{
		m_data = new Stack<CampKillDataInfo>();
	}
	public  void Add(ProtoNetWorkMessage.gs2c_chat_rescue msg)
	{
		m_data.Push(new CampKillDataInfo(msg));
	}
	public CampKillDataInfo GetCurData()
	{
		return m_curData;
	}
	/// <summary>
	/// On an empty stack this also sets the current entry to null, so GetCurData returns null
	/// afterward too.
	/// </summary>
	public CampKillDataInfo PopData()
	{
		if(m_data.Count>0)
		{
			m_curData  =  m_data.Pop();
		}
		else
		{
			m_curData =  null;
		}
		return m_curData;
	}
	public void Clear()
	{
		m_curData = null;
		m_data.Clear();
	}
	public class CampKillDataInfo
	{
		public int m_triangleIndex;
		public int m_x;
		public int m_y;
		public int m_line;
		public int m_mapID;
		public string m_str = string.Empty;
		public CampKillDataInfo(ProtoNetWorkMessage.gs2c_chat_rescue msg)
		{
		string head = SingleInstance<LanguageManager>.instance.GetValueById(900212);
        string mapName = SingleInstance<LanguageManager>.instance.GetValueById(SingleInstance<MapDefManager>.instance.GetDataByID(msg.map_data_id).m_mapName);
        // Server coordinates are divided by the position accuracy to get map units; integer
        // division drops any remainder.
        string xy = string.Format("{0},{1}", (msg.x / (int)MapBase_Def.POSITION_ACCURACY),
            (msg.y / (int)MapBase_Def.POSITION_ACCURACY));
        // The language template receives five arguments in this order: player name, line, map
        // name, coordinates and killer name.
        m_str = string.Format(head, msg.name, msg.line_id, mapName, xy, msg.kill_name);
		m_x = (msg.x / (int)MapBase_Def.POSITION_ACCURACY);
		m_y = (msg.y / (int)MapBase_Def.POSITION_ACCURACY);
		m_mapID = msg.map_data_id;
		m_line = msg.line_id;
        m_triangleIndex = msg.triangle_index;
		}
	}
}
