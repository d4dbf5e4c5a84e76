using UnityEngine;

/// <summary>
/// Base of a prize row: the activity (TActivity) and the prize tier (TPrize) it shows; the row is
/// active while it shows a tier.
/// </summary>
public class PrizeItem<TActivity, TPrize> : MonoBehaviour where TActivity : ActivityDataBase where TPrize : PrizeData
{
    protected TActivity m_activityData;
    protected TPrize m_data;

    public int activityId
    {
        get { return m_activityData == null ? 0 : m_activityData.id; }
    }

    public int prizeIndex
    {
        get { return m_data == null ? 0 : m_data.prizeIndex; }
    }

    public virtual void Init(ActivityDataBase activityData, PrizeData data)
    {
        m_activityData = activityData as TActivity;
        m_data = data as TPrize;
        gameObject.SetActive(m_data != null);
    }

    public virtual void UnInit()
    {
        m_activityData = null;
        m_data = null;
        gameObject.SetActive(false);
    }
}
