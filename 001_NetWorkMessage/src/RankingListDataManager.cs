/// <summary>
/// Whether the ranking list entry is shown; the server's rank_open flag (0 = open) sets it.
/// </summary>
public static class RankingListDataManager
{
    public static bool isShow;
}
