/*
 * Passes the mall item list to MallManager.Init and opens the mall panel only when the manager's
 * b_openMall flag is set.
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
    public class Processergs2c_get_shop_items : ProcesserBase<gs2c_get_shop_items, Processergs2c_get_shop_items>
    {
        public const int ID = 21003;

        public Processergs2c_get_shop_items()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
           
            SingleInstance<MallManager>.instance.Init(m_ProtoObj);
            // The flag is read after Init, so its value at that point decides whether this reply
            // opens the panel or only updates the stored items.
            if( SingleInstance<MallManager>.instance.b_openMall)
            {
                SingleInstance<UIManager>.instance.OpenUI<UIMall>(PanelShowStyle.CenterScaleBigNomal);
            }
           
        }
    }
}
