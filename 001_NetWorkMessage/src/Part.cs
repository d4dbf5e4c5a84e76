/// <summary>
/// Equipment slot bounds the suit counts use: slots below WEAPON (0 to 10) make up the set, as in
/// PropertieDateCount, which skips slots 11 and above.
/// </summary>
public enum Part
{
    WEAPON = 11,
}
