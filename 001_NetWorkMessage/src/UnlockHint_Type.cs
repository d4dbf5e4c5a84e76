/// <summary>
/// Two hint kinds: UnlockFunction at 0 and PropertyActivition at 1.
/// </summary>
public enum UnlockHint_Type
{
	UnlockFunction = 0,
	PropertyActivition = 1
}
