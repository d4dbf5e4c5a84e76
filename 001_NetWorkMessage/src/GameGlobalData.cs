using System.Collections.Generic;

/// <summary>
/// Data of the logged-in game that many screens share. Members needing an area's classes (player,
/// map, settings data...) are added with that area.
/// </summary>
public class GameGlobalData : SingleInstance<GameGlobalData>
{
    /// <summary>
    /// Type name of the panel opened last.
    /// </summary>
    public static string last_UIname = string.Empty;

    /// <summary>
    /// Payment channel the login server allows (ls2c_pay_type).
    /// </summary>
    public static int s_paytype = 0;

    /// <summary>
    /// The account logged in on the login server.
    /// </summary>
    public UserData userData = new UserData();

    /// <summary>
    /// The map the player is on.
    /// </summary>
    public MapData mapData = new MapData();

    /// <summary>
    /// The logged-in player: info, money, bag, equipment, skills.
    /// </summary>
    public PlayerData playerData = new PlayerData();

    /// <summary>
    /// The copy the player is in.
    /// </summary>
    public CopyData copyData = new CopyData();

    /// <summary>
    /// The box the player opened last, kept until the server's box result arrives.
    /// </summary>
    public Item OpenRewordSaveItem;

    /// <summary>
    /// Whether the player may go to a world boss: yes, except while a special copy holds him (it
    /// clears this on entry and sets it again on leaving) or the arena's countdown says otherwise.
    /// </summary>
    public bool isEnterBoss = true;

    /// <summary>
    /// Experience the god reward gives now.
    /// </summary>
    public int GodRewordEXP = 0;

    public bool m_isShowPlayerMesh = true;

    /// <summary>
    /// The main character's target (selected or found by auto fight); null for none.
    /// </summary>
    public MessageCharacterController m_seleteChatacter;

    /// <summary>
    /// Auto potion and quick key settings.
    /// </summary>
    public SettingData settingData = new SettingData();

    public SettingTogType ShowPlayerType = SettingTogType.High;

    /// <summary>
    /// Times each experience ball was used today.
    /// </summary>
    public List<int> m_expballUseCount = new List<int>();

    /// <summary>
    /// Work left to do once the current reward panel closes.
    /// </summary>
    public System.Action m_pendingAction;

    public void ImplementAction()
    {
        System.Action action = m_pendingAction;
        m_pendingAction = null;
        if (action != null)
            action();
    }
}
