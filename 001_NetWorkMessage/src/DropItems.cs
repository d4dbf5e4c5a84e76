using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;

/// <summary>
/// A dropped item lying in the scene (named after the item); clicking it picks it up.
/// </summary>
public class DropItems : MonoBehaviour
{
    /// <summary>
    /// The drop's data: where it lies, what it is, whose it is, and how picking it went.
    /// </summary>
    public class DropItem
    {
        public long ID;
        public Vector3 Pos;
        public ItemDef itemDef;
        public long OwnerID;
        /// <summary>
        /// The pick request is out.
        /// </summary>
        public bool IsSend;
        /// <summary>
        /// Auto pickup is done with it (reached, or it could not be reached).
        /// </summary>
        public bool PickOver;

        /// <summary>
        /// A drop is free for all or belongs to the player.
        /// </summary>
        public bool CanPick
        {
            get { return OwnerID == 0 || OwnerID == SingleInstance<GameGlobalData>.instance.playerData.m_info.m_ID; }
        }

        /// <summary>
        /// Asks the server for the drop, once.
        /// </summary>
        public void Pick()
        {
            if (IsSend || !CanPick)
            {
                return;
            }
            IsSend = true;
            c2gs_pick_item msg = new c2gs_pick_item();
            msg.id = ID;
            SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_pick_item);
        }
    }

    public DropItem m_item;

    void OnClick()
    {
        m_item.Pick();
    }
}
