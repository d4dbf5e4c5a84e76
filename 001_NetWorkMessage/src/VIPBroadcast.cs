/// <summary>
/// Fourteen codes, 0 to 13, covering panel visibility, list refreshes, level changes and reward
/// claims.
/// </summary>
public enum VIPBroadcast
{
	Show = 0,
	Hide = 1,
	PageMove = 2,
	Refresh_VipList = 3,
	Refresh_PaidList = 4,
	Refresh_PaidNode = 5,
	Refresh_VipProgess = 6,
	VipLvChange = 7,
	VipMaxLvChange = 8,
	ShowPanel = 9,
	ClearSelect = 10,
	GetDailyReward = 11,
	GetVipReward = 12,
	PaidByType = 13
}
