/// <summary>
/// Score exchange activity; its window is the score wheel's own. Opening and closing it tells the
/// score button (ScoreRemind) through IntegralDataMgr and ScoreOpenClose.
/// </summary>
public class IntegralTyrntableActivity : RewardActivityDataBase
{
    public IntegralTyrntableActivity(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.None;
    }

    public override void Open()
    {
        base.Open();
        SetOpen(true);
    }

    public override void Close()
    {
        base.Close();
        SetOpen(false);
    }

    private void SetOpen(bool open)
    {
        IntegralDataMgr.instance.BScoreIsOpen = open;
        UIEventManager.instance.OnEvent<bool>(UIEventEnum.ScoreOpenClose, open);
    }
}
