/// <summary>
/// Single payment activity: a tier can be taken when the server says a payment reached it.
/// </summary>
public class SinglePaycheckActivityData : RewardUsualActivityDataBase
{
    public SinglePaycheckActivityData(ActivityDef def) : base(def)
    {
    }
}
