/// <summary>
/// Career numbers as Career_Type gives them: 1 warrior, 2 mage, 3 taoist.
/// </summary>
public enum CharacterCareer
{
    Soldier = 1,
    Magician = 2,
    Sniper = 3,
}
