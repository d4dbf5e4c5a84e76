using UnityEngine;

/// <summary>
/// Base of an activity's panel in the activity windows: the time and explanation rows every panel
/// has, and the calls its window (ActivityPanelGroup) makes: Init with the activity shown, Open and
/// Close when the activity opens or closes, StateChange when its prizes change, and the result of
/// a prize claim.
/// </summary>
public abstract class ActivityPanelBase : MonoBehaviour
{
    /// <summary>
    /// The kind of activity data this panel shows.
    /// </summary>
    [SerializeField]
    protected ActivityPanel_Type m_panelType;
    [SerializeField]
    protected UILabel m_activityTimeTitle;
    [SerializeField]
    protected UILabel m_activityTimeContent;
    [SerializeField]
    protected UILabel m_activityExplainTitle;
    [SerializeField]
    protected UILabel m_activityExplainContent;

    /// <summary>
    /// Id of the activity shown, 0 before Init.
    /// </summary>
    public abstract int activityId { get; }

    public ActivityPanel_Type panelType
    {
        get { return m_panelType; }
    }

    protected virtual void Start()
    {
        m_activityTimeTitle.text = Helpers.Language(Define.ID_Activity_TimeTitle);
        m_activityExplainTitle.text = Helpers.Language(Define.ID_Activity_ExplainTitle);
    }

    public virtual void Init(ActivityDataBase data)
    {
    }

    public virtual void Open()
    {
    }

    public virtual void Close()
    {
    }

    public virtual void StateChange()
    {
    }

    public virtual void PrizeRefresh(int prizeIndex)
    {
    }

    public virtual void ReceivePrizeFail(int prizeIndex)
    {
    }
}
