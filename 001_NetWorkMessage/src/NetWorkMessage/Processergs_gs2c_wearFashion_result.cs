/*
 * Applies the wear-fashion result according to how many entries it holds. With two entries, both
 * are written to FashionData, an info panel opens for each entry marked worn, and both items
 * refresh. With one entry, it is written, its info panel opens whatever its wear flag, and it
 * refreshes. Any other count changes nothing.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using System.Collections.Generic;

namespace NetWorkMessage
{
    /// <summary>
    /// 服务器：换装数据返回
    /// </summary>
    public class Processergs_gs2c_wearFashion_result : ProcesserBase<gs2c_wearfashion_result, Processergs_gs2c_wearFashion_result>
    {
        public const int ID = 17035;
        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
            List<wearfashion_state> list = m_ProtoObj.resultList;
            // With two entries, each goes through UpdateFashionDic with the same id for old and
            // new and 1 as the third argument, before any UI event is raised.
            if (list.Count == 2)
            {   //可以同时换头发和外套
                //时装数据修改
                SingleInstance<FashionData>.Instance.UpdateFashionDic(list[0].fashionID,
                                                                    list[0].fashionID,
                                                                    1,
                                                                    list[0].wear,
                                                                    list[0].expireTime);
                //时装数据修改
                SingleInstance<FashionData>.Instance.UpdateFashionDic(list[1].fashionID,
                                                                    list[1].fashionID,
                                                                    1,
                                                                    list[1].wear,
                                                                    list[1].expireTime);
                Debug.LogError("换装成功");
                // ForEach keeps list order, so when both entries are worn, two
                // OpenFashionInfoPanel events fire, the one for list[0] first.
                list.ForEach(x => 
                {
                    if (x.wear == 1)
                    {   //穿上,弹出时装介绍界面
                        SingleInstance<UIEventManager>.Instance.OnEvent<int>(UIEventEnum.OpenFashionInfoPanel, x.fashionID);
                    }
                });
                // The two UpdateSingleItem events follow the info-panel events, one per entry,
                // each passing its id twice.
                SingleInstance<UIEventManager>.Instance.OnEvent<int, int>(UIEventEnum.UpdateSingleItem, list[0].fashionID, list[0].fashionID);
                SingleInstance<UIEventManager>.Instance.OnEvent<int, int>(UIEventEnum.UpdateSingleItem, list[1].fashionID, list[1].fashionID);
            }
            else if (list.Count == 1)
            {   //脱下
                //时装数据修改
                SingleInstance<FashionData>.Instance.UpdateFashionDic(list[0].fashionID,
                                                                    list[0].fashionID,
                                                                    1,
                                                                    list[0].wear,
                                                                    list[0].expireTime);
                Debug.LogError("换装成功");
                // In this branch the info panel event is raised without checking wear, unlike the
                // two-entry branch.
                SingleInstance<UIEventManager>.Instance.OnEvent<int>(UIEventEnum.OpenFashionInfoPanel, list[0].fashionID);
                // Only the single entry is refreshed, and its id is passed as both the old and the
                // new id.
                SingleInstance<UIEventManager>.Instance.OnEvent<int, int>(UIEventEnum.UpdateSingleItem, list[0].fashionID, list[0].fashionID);
            }
        }
    }
   
}
