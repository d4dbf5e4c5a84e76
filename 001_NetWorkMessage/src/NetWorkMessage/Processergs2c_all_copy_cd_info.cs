/*
 * Logs the message and hands the whole list of copy cooldown entries to CopyMapManager.Init. No UI
 * event is raised here, unlike the single-entry cooldown update handler.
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
    public class Processergs2c_all_copy_cd_info : ProcesserBase<gs2c_all_copy_cd_info, Processergs2c_all_copy_cd_info>
    {
        public const int ID = 13008;

        public Processergs2c_all_copy_cd_info()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            SingleInstance<CopyMapManager>.instance.Init(m_ProtoObj.copy_cd_infos);
        }
    }
}
