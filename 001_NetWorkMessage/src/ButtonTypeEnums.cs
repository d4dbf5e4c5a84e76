/// <summary>
/// Numbered enums for bottom reminder kinds, with None = -1 as the no-reminder value, and for
/// button kinds 0 to 6.
/// </summary>
public enum BottomRemindType
{
    None = -1,
    EquipIntensify = 0,
    EquipLStart = 1,
    GemUp = 2,
    Medal = 3,
    Wing = 4,
    Mail = 5,
    Skill = 6,
    Guild = 7,
    Team = 8,
};

public enum ButtonType
{
    Intensify = 0,
    Baptize = 1,
    Inlay = 2,
    Compount = 3,
    Medal = 4,
    Recost = 5,
    StartUp = 6,
};
