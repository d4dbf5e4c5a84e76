/// <summary>
/// Game-wide settings, and the bits of a character's state word (Property_Type.StateFlag).
/// </summary>
public static class GameDefaultSet
{
    public const int DEAD_STATE = 1;
    public const int PARALYSIS_STATE = 1 << 1;
    public const int SHIELD_STATE = 1 << 2;
    public const int VIP_STATE = 1 << 3;
    public const int PK_STATE = 1 << 4;
    public const int POISON_STATE = 1 << 5;
    public const int TEAMLEADER_STATE = 1 << 6;
    public const int INVISIBLE_STATE = 1 << 7;
    public const int ATTACK_COLORCHANGE_STATE = 1 << 8;
    public const int SKILL_CRAZY = 1 << 9;
    public const int IMMOBILIZED = 1 << 10;
    public const int SILENCE = 1 << 11;

    /// <summary>
    /// Slots of the skill wheel, which holds up to ten buttons.
    /// </summary>
    public static int s_skillSlotNumber = 10;

    /// <summary>
    /// Milliseconds by which WinMain.DelayServerTime trails the server clock.
    /// </summary>
    public static long s_delayTime = 0;
}
