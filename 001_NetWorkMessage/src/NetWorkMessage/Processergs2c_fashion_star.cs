/*
 * Four processors for fashion results, each writing the server payload into
 * FashionData.UpdateFashionDic and then raising UIEventManager events. The star-up handler reads
 * only the first result entry and maps its old id to a new id. The expiry handler walks every
 * entry, keeps each id unchanged and passes 0 as the third argument. The activation and renewal
 * handlers use one fashion id for both old and new and pass 1. In all four the data update is made
 * before any event is raised, and only activation also opens the reward panel.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;
namespace NetWorkMessage
{
    /// <summary>
    /// 服务器时装升星结果
    /// </summary>
    public class Processergs2c_fashion_star_result : ProcesserBase<gs2c_fashion_star_result, Processergs2c_fashion_star_result>
    {
        public const int ID = 17038;
        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
            //时装数据修改
            var list = m_ProtoObj.starResult;

            // Only list[0] is read; any further entries in starResult are ignored. The 1 in third
            // position matches the value the activation and renewal handlers pass, while expiry
            // passes 0.
            SingleInstance<FashionData>.Instance.UpdateFashionDic(list[0].oldID,
                                                                                list[0].newID,
                                                                                1,
                                                                                list[0].wear,
                                                                                list[0].expireTime);
            ///弹出小界面
            SingleInstance<UIEventManager>.Instance.OnEvent<int>(UIEventEnum.OpenFashionInfoPanel, list[0].newID);

            // UpdateSingleItem gets two different ids here, old then new, whereas the other
            // handlers in this file pass the same id twice.
            SingleInstance<UIEventManager>.Instance.OnEvent<int, int>(UIEventEnum.UpdateSingleItem, list[0].oldID, list[0].newID);
            // UpdateAttributePlane takes no arguments and is raised last, after the fashion data
            // and item events.
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.UpdateAttributePlane);

        }

    }

    /// <summary>
    /// 服务器时装过期结果
    /// </summary>
    public class Processergs2c_expire_fashion_result : ProcesserBase<gs2c_fashion_star_result, Processergs2c_expire_fashion_result>
    {
        /// <summary>
        /// This handler reads the same message type as the star-up handler,
        /// gs2c_fashion_star_result, so expired entries arrive in its starResult list.
        /// </summary>
        public const int ID = 17040;
        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
            //时装数据修改
            var list = m_ProtoObj.starResult;
            // Each entry is handled on its own, so an empty list raises no events, and
            // FashionOverdue, UpdateSingleItem and UpdateAttributePlane each fire once per entry.
            for (int i = 0; i < list.Count; i++)
            {
                // oldID is passed as both the old and the new id, so the entry keeps its id, and 0
                // takes the place of the 1 used by the other handlers.
                SingleInstance<FashionData>.Instance.UpdateFashionDic(list[i].oldID,
                                                                                    list[i].oldID,
                                                                                    0,
                                                                                    list[i].wear,
                                                                                    list[i].expireTime);
                //弹出小界面
                SingleInstance<UIEventManager>.Instance.OnEvent<int>(UIEventEnum.FashionOverdue, list[i].oldID);

                SingleInstance<UIEventManager>.Instance.OnEvent<int, int>(UIEventEnum.UpdateSingleItem, list[i].oldID, list[i].oldID);
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.UpdateAttributePlane);
            }
        }

    }


    /// <summary>
    /// 服务器点亮时装返回
    /// </summary>
    public class Processergs2c_activationfashion_state : ProcesserBase<gs2c_activationfashion_state, Processergs2c_activationfashion_state>
    {
        public const int ID = 17039;
        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
            //时装数据修改
            SingleInstance<FashionData>.Instance.UpdateFashionDic(m_ProtoObj.fashionID,
                                                                                m_ProtoObj.fashionID,
                                                                                1,
                                                                                m_ProtoObj.wear,
                                                                                m_ProtoObj.expireTime);
            //弹出小界面
            SingleInstance<UIEventManager>.Instance.OnEvent<int>(UIEventEnum.OpenFashionInfoPanel, m_ProtoObj.fashionID);

            // Old and new ids are the same here because activation does not change which fashion
            // the entry refers to.
            SingleInstance<UIEventManager>.Instance.OnEvent<int, int>(UIEventEnum.UpdateSingleItem, m_ProtoObj.fashionID, m_ProtoObj.fashionID);
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.UpdateAttributePlane);

            //获得物品
            UIRewordPanel rewardpanel = SingleInstance<UIManager>.instance.OpenUI<UIRewordPanel>(PanelShowStyle.Nomal);
            // OpenUI returns the panel instance, and OpenRewordPanel is given only the fashion id
            // to show.
            rewardpanel.OpenRewordPanel(m_ProtoObj.fashionID);
        }

    }


    /// <summary>
    /// 服务器时装续费返回
    /// </summary>
    public class Processergs2c_extension_fashion_result : ProcesserBase<gs2c_extension_fashion_result, Processergs2c_extension_fashion_result>
    {
        /// <summary>
        /// Renewal does the same data update and the same three events as activation, but it opens
        /// no reward panel.
        /// </summary>
        public const int ID = 17041;
        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
            //时装数据修改
            SingleInstance<FashionData>.Instance.UpdateFashionDic(m_ProtoObj.fashionID,
                                                                                m_ProtoObj.fashionID,
                                                                               1,
                                                                                m_ProtoObj.wear,
                                                                                m_ProtoObj.expireTime);
            //弹出小界面
            SingleInstance<UIEventManager>.Instance.OnEvent<int>(UIEventEnum.OpenFashionInfoPanel, m_ProtoObj.fashionID);
            SingleInstance<UIEventManager>.Instance.OnEvent<int, int>(UIEventEnum.UpdateSingleItem, m_ProtoObj.fashionID, m_ProtoObj.fashionID);
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.UpdateAttributePlane);

        }

    }
}
