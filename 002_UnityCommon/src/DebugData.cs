/*
 * Keeps a rolling log of the latest 120 messages and drops the oldest; for example, the 121st Add
 * removes the entry at index 0, which leaves 120.
 */
using System.Collections.Generic;

namespace UnityCommon
{
    namespace DebugTools
    {
        public class DebugData
        {
            private const int MAX_LENGTH = 120;

            public List<DebugNodeData> m_data;

            public DebugData()
            {
                m_data = new List<DebugNodeData>();
            }

            public void Add( string data  )
            {
                DebugNodeData node = new DebugNodeData(data);

                m_data.Add(node);
                if (m_data.Count > MAX_LENGTH)
                {
                    m_data.RemoveAt(0);
                }
            }

        }
    }
}
