/*
 * Only logs the need-buy-copy-cooldown message. process changes no state and raises no UI event,
 * so the message has no effect beyond the network debug log.
 */
using UnityCommon;
using UnityEngine;

using SingleInstance;
using ProtoNetWorkMessage;
using ProTable;
using T = ProTable.TableUtil;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_need_buy_copy_map_cd : ProcesserBase<gs2c_need_buy_copy_map_cd, Processergs2c_need_buy_copy_map_cd>
    {
        public const int ID = 13010;

        public Processergs2c_need_buy_copy_map_cd()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
        }
    }
}
