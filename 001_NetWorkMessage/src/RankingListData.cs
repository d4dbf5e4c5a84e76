/// <summary>
/// An entry of a ranking (RankingData.data).
/// </summary>
public class RankingListData
{
}
