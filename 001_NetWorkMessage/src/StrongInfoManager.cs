/*
 * Groups every MakeStrongDef from MakeStrongDefManager by m_index, giving a
 * category-to-localized-title map and a category-to-entries map. Both are built only when the
 * instance is constructed.
 */
using System.Collections.Generic;
using SingleInstance;

public class StrongInfoManager : SingleInstance<StrongInfoManager>
{
    private Dictionary<int, string> m_head;
    private Dictionary<int, List<MakeStrongDef>> m_data;

    /// <summary>
    /// Current category key, written by category tabs and read by StrongInfoList; it starts at 1.
    /// </summary>
    public int m_seleteIndex = 1;

    public StrongInfoManager()
    {
        m_head = new Dictionary<int, string>();
        m_data = new Dictionary<int, List<MakeStrongDef>>();

        Dictionary<int, MakeStrongDef>.Enumerator ator = MakeStrongDefManager.instance.data.GetEnumerator();
        while (ator.MoveNext())
        {
            KeyValuePair<int, MakeStrongDef> pair = ator.Current;
            MakeStrongDef tempDef = pair.Value;

            // The first definition seen for a category supplies its title; later ones with a
            // different m_headName are ignored.
            if (!m_head.ContainsKey(tempDef.m_index))
            {
                m_head.Add(tempDef.m_index, LanguageManager.instance.GetValueById(tempDef.m_headName));

            }

            if (!m_data.ContainsKey(tempDef.m_index))
            {
                m_data.Add(tempDef.m_index, new List<MakeStrongDef>());
            }
                
            // Entries are appended in the source dictionary's enumeration order.
            m_data[tempDef.m_index].Add(tempDef);
        }
    }

    public Dictionary<int, string> GetHead()
    {
        return m_head;
    }
		
    /// <summary>
    /// Returns the stored list itself, so callers that filter it must copy it first. An unknown
    /// type throws KeyNotFoundException.
    /// </summary>
    public List<MakeStrongDef> GetStrongInfoList(int type)
    {
        return m_data[type];
    }
}
