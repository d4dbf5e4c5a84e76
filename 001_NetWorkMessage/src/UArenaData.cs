using System.Collections.Generic;

/// <summary>
/// The arena's state the copy panels show: the challenges fought (last one latest), the opponent,
/// the fight's time left and its countdown task, its rewards (item ids, and item id to count for
/// the result) and the challenges left today.
/// </summary>
public class UArenaData : SingleInstance<UArenaData>
{
    public List<Challenge_Msg> Challenge_Msgs = new List<Challenge_Msg>();
    public string m_currentplayername = string.Empty;
    /// <summary> Whether the latest challenge was won. </summary>
    public bool m_currentValue;
    /// <summary> Seconds left of the fight. </summary>
    public int m_time;
    public TimeTask m_tiemEvent;
    public List<int> Rewards = new List<int>();
    public Dictionary<int, int> MsgReward = new Dictionary<int, int>();
    public int Degree;
}
