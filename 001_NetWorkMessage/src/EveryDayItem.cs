/*
 * Fills one row of a daily prize list: SetData shows the prize's props in up to four slots, sets
 * the button text by prize state and names the package by row index, and OnClickCall forwards the
 * stored index and prize to the UI event manager, so SetData should run first.
 */
using System;
using UnityEngine;
using SingleInstance;

public class EveryDayItem : MonoBehaviour
{
    [SerializeField]
    UILabel m_buttonLabel;
    [SerializeField]
    UILabel m_upLabel;
    [SerializeField]
    UILabel m_packageName;

    [SerializeField]
    Prop[] m_prop;

    PrizeData m_data;
    /// <summary>
    /// Stays -1 until SetData gets non-null data.
    /// </summary>
    int m_index = -1;
    public void SetData(ActivityDataBase activityData, PrizeData data, int index)
    {
        if (data == null)
        {
            // Null data leaves the previous display and index unchanged.
            return;
        }
        m_index = index;
        m_data = data;
        // Re-enabled on every call because a Yet state from an earlier call disables it.
        m_buttonLabel.transform.parent.GetComponent<BoxCollider>().enabled = true;
        m_upLabel.text = string.Format(Helpers.Language(952352), data.param2.ToString());
        // Only four slots are filled, so props past the fourth are not shown.
        for (int i = 0; i < 4; i++)
        {
            m_prop[i].gameObject.SetActive(false);
            if(i < data.props.Count)
            {
                PropData propData = new PropData(data.props[i].prop.ItemID, data.props[i].number, false);
                m_prop[i].Set(propData);
                m_prop[i].gameObject.SetActive(true);
            }
        }
        switch (data.prizeState)
        {
            case ActivityPrizeState_Type.Not:
                m_buttonLabel.text = string.Format(Helpers.Language(952353),
                    string.Format("{0:c0}", SingleInstance<PayDefManager>.instance.GetDataByID(data.param1).m_realMoney).Replace("$",string.Empty));
                break;
            case ActivityPrizeState_Type.Can:
                m_buttonLabel.text = Helpers.Language(80044);
                break;
            case ActivityPrizeState_Type.Yet:
                m_buttonLabel.text = Helpers.Language(70131);
                m_buttonLabel.transform.parent.GetComponent<BoxCollider>().enabled = false;
                break;
        }
        // Row index offsets the text key, e.g. index 2 gives 952303.
        m_packageName.text = Helpers.Language(952301 + index);
    }

    public void OnClickCall()
    {
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ActivityEveryDay, m_index, m_data);
    }
}
