/// <summary>
/// Ranking list panel (opened by the ranking NPC).
/// </summary>
public class UIRankingList : UICloseOnlyPanel<UIRankingList>
{
}
