/// <summary>
/// The score turntable's state: whether it is open, whether a spin can be paid with score and
/// whether a score item can be bought.
/// </summary>
public class IntegralDataMgr : SingleInstance<IntegralDataMgr>
{
    public bool BScoreIsOpen;
    public bool CanScore;
    public bool CanByScoreItem;
}
