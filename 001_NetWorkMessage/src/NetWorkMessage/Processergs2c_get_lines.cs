/*
 * Records the number of lines and each line's state from the server, then raises the LineMax event
 * carrying the line count.
 */
using System;
using System.Collections.Generic;
using UnityCommon;
using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;
using ProTable;
using T = ProTable.TableUtil;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    using String = System.String;
    public class Processergs2c_get_lines : ProcesserBase<gs2c_get_lines, Processergs2c_get_lines>
    {
		public const int ID = 13006;

		public Processergs2c_get_lines()
		{

		}

		public override void process()
		{
			DebugHelper.Log(DebugTypeEnum.NetWork,m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(),true);
            SingleInstance<Helpers>.instance.LinesMax = m_ProtoObj.lines;
            // A new dictionary replaces the old one on every message, so no state from an earlier
            // reply is kept. Dictionary.Add throws if two entries share a line_id, and the loop
            // then stops before the event is raised.
            SingleInstance<Helpers>.instance.m_lineStates = new Dictionary<int, int>();
            foreach (var data in m_ProtoObj.line_infos)
            {
                SingleInstance<Helpers>.instance.m_lineStates.Add(data.line_id, data.state);
            }
            SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.LineMax, m_ProtoObj.lines);
        }
	}
}
