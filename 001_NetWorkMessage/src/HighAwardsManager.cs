using System.Collections.Generic;

/// <summary>
/// The seven-day high award activity: its row, the player's day in it (from 1) and the award state
/// of each day; stateList stays null until the server has sent the states.
/// </summary>
public class HighAwardsManager : SingleInstance<HighAwardsManager>
{
    public ActivityDef a_def;
    public int m_day;
    public List<HighAwardState_Type> stateList;
}
