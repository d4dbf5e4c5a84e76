/// <summary>
/// A row of the Task table (Resources/Table/TaskDef.json).
/// </summary>
public class TaskDef
{
    /// <summary>
    /// A second row with this id replaces the first in the loaded table.
    /// </summary>
    public int m_id;
    public int m_taskName;
    public int m_type;
    public int m_secondType;
    public int m_markType;
    public int m_detailType;
    public int m_description;
    public string m_simpleDes;
    public string m_task_showitem;
    /// <summary>
    /// m_prevId and m_nextId are strings, not ints, so a missing one loads as an empty string
    /// rather than 0.
    /// </summary>
    public string m_prevId;
    public string m_nextId;
    public int m_startNpc;
    public int m_startNpcTalk;
    public int m_endNpc;
    public int m_endNpcTalk;
    public string m_target;
    /// <summary>
    /// Left out of a row, m_minLevel and m_maxLevel load as 0.
    /// </summary>
    public int m_minLevel;
    public int m_maxLevel;
    public int m_completeLevel;
    public int m_useItemId;
    public int m_awardExp;
    public int m_awardCoin;
    public string m_awardItems;
    public string m_zhanShiAwardItems;
    public string m_faShiAwardItems;
    public string m_daoShiAwardItems;
    public string m_path;
    public int m_quality;
    public int m_guide;
    public string m_taskjump;
}
