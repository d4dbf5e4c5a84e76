/// <summary>
/// Monster grade; Normal is 1, the number the NPC shop also uses for its buy page.
/// </summary>
public enum MonsterType
{
    Normal = 1,
}
