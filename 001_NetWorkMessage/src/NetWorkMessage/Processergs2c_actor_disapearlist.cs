/*
 * Removes objects the server reports as gone. Each id in the list goes to the manager for its
 * kind, and the kind is read from a five-bit field inside the id. The value 6 goes to the drop
 * manager, 12 to the trap manager and any other value to the character manager.
 */
using SingleInstance;
using System.Collections.Generic;
using UnityCommon;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_actor_disapearlist : ProcesserBase<ProtoNetWorkMessage.gs2c_actor_disapearlist, Processergs2c_actor_disapearlist>
    {
        public const int ID = 14012;
        public Processergs2c_actor_disapearlist()
        {
        }
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, base.m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            foreach( long current in m_ProtoObj.id_list)
            {
                // Shift binds tighter than &, so this reads bits 47 to 51 of the id. For example,
                // an id built as (12L << 47) | 5 yields 12 and is removed by TrapManager.
                long key = current >> 47 & 31L;
                long num = key;
                if (num != 6L)
                {
                    if (num != 12L)
                    {
                        SingleInstance<CharacterManager>.instance.DelCharacterUnit(current);
                    }
                    else
                    {
                        SingleInstance<TrapManager>.instance.Remove(current);
                    }
                }
                else
                {
                    SingleInstance<DropItemManager>.instance.Del(current);
                }
            }
        }
    }
}
