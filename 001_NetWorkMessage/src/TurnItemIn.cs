/*
 * Tracks a hand-in goal for one item. The constructor reads the item id and the required amount
 * and looks up the item's definition. The parameterless ProgressUpdate passes
 * Helpers.GetPileNumber for that item id into the int overload, which compares it with the amount.
 */
using UnityEngine;
using SingleInstance;

public class TurnItemIn : TaskTarget
{
    private int m_alreadyCompleteNumber;
    private int m_completeNumber;
    private ItemDef m_item;
    public TurnItemIn(string[] s) : base(s)
    {
        m_alreadyCompleteNumber = 0;
        int id = 0;
        // With a field count other than three, both values stay 0 and the definition lookup uses
        // id 0.
        if (s.Length == 3)
        {
            int.TryParse(s[1], out id);
            int.TryParse(s[2], out m_completeNumber);
        }
        m_item = SingleInstance<ItemDefManager>.instance.GetDataByID(id);
    }
    /// <summary>
    /// 提交的材料名称。
    /// </summary>
    public string trunItemInName
    {
        get { return Helpers.Language(m_item.m_item_name); }
    }

    public int trunItemInId
    {
        get { return m_item.m_id; }
    }


    public override void ProgressUpdate(int progress)
    {
        m_alreadyCompleteNumber = progress;
        // Unlike the latching goals, completion is recomputed on every call, so it becomes false
        // again if the value drops below the amount.
        m_isComplete = m_alreadyCompleteNumber >= m_completeNumber;
    }

    public override void ProgressUpdate()
    {
        ProgressUpdate(Helpers.GetPileNumber(m_item.m_id));
    }

    public override void ImplementTaskTarget(Task task) { }

    public override string Target()
    {
        return trunItemInName;
    }

    public override int Count()
    {
        return m_completeNumber;
    }

    public override int Number()
    {
        return m_alreadyCompleteNumber;
    }
}
