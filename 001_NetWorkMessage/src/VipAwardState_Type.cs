/// <summary>
/// Award states in order 0 to 2: CantGet, CanGet, then IsGet.
/// </summary>
public enum VipAwardState_Type
{
	CantGet = 0,
	CanGet = 1,
	IsGet = 2
}
