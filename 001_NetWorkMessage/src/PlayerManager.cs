using System.Collections.Generic;
using UnityEngine;
using SingleInstance;

/// <summary>
/// The other players in view by player id.
/// </summary>
public class PlayerManager : SingleInstance<PlayerManager>
{
    public Dictionary<long, PlayerBase> players = new Dictionary<long, PlayerBase>();

    public void Add(PlayerBase player)
    {
        players[player.m_info.m_ID] = player;
    }

    public void Remove(long id)
    {
        players.Remove(id);
    }

    public void Clear()
    {
        players.Clear();
    }

    /// <summary>
    /// The nearest live player within range of pos, or null.
    /// </summary>
    public MessageCharacterController GetNear(Vector3 pos, float range)
    {
        return CharacterManager.GetNear(players.Values, pos, range, player => true);
    }

    public void GetNearList(ref Dictionary<MessageCharacterController, float> list, Vector3 pos, float range)
    {
        CharacterManager.GetNearList(players.Values, ref list, pos, range);
    }

    public List<MiniPosInfo> GetPlayerPos(float range)
    {
        return CharacterManager.GetPosInRange(players.Values, range);
    }
}
