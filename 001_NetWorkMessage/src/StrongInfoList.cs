/*
 * Fills the entry list for the category in StrongInfoManager.instance.m_seleteIndex. It first
 * drops entries whose linked activity or first-pay offer should not show, then creates one node
 * per remaining entry.
 */
using System.Collections.Generic;

public class StrongInfoList : UINodeList<StrongInfoNode> {

    public void Ref()
    {
        // Works on a copy, so the removals below leave the manager's cached list intact. An index
        // with no category throws from the manager's dictionary lookup.
        List<MakeStrongDef> tempData = new List<MakeStrongDef>(StrongInfoManager.instance.GetStrongInfoList(StrongInfoManager.instance.m_seleteIndex));
        // The loop runs backwards so that RemoveAt(i) shifts only elements that were already
        // visited.
        for (int i = tempData.Count - 1; i >= 0; i--)
        {
            MakeStrongDef tempDef = tempData[i];
            switch (tempDef.m_activitytype)
            {
                // Type 1 treats m_command as an activity id. The entry is removed only when that
                // activity exists and isShow is false; an unparsable command or an unknown
                // activity keeps it.
                case 1:
                    {
                        int id = 0;
                        if (int.TryParse(tempDef.m_command, out id))
                        {
                            ActivityDataBase temp = ActivityManager.instance.GetActivity(id);
                            if (temp != null && temp.isShow == false)
                            {
                                tempData.RemoveAt(i);
                            }
                        }
                    }
                    break;
                case 2:
                    {
                        // && binds tighter than ||, so the entry is removed when there is no
                        // first-pay data, or when its id is 2 and its prizeState is Yet.
                        if (VIPHelper.instance.FirstpayPrizeData == null ||
                            VIPHelper.instance.FirstpayPrizeData.id == 2 && VIPHelper.instance.FirstpayPrizeData.prizeState == FistPayPrizeState_Type.Yet)
                        {
                            tempData.RemoveAt(i);
                        }
                    }
                    break;
            }
        }
            
        CreateNode(tempData.Count);

        int k = 0;
        foreach (var temp in tempData)
        {
            // Entry 0 fills the template m_node and entry k fills m_createNode[k - 1]. For
            // example, 3 entries use m_node, m_createNode[0] and m_createNode[1].
            if (k == 0)
            {
                m_node.Set(temp);
            }
            else
            {
                m_createNode[k - 1].Set(temp);
            }
            k++;
        }
    }
}
