/*
 * Links the category tabs to the entry list. Ref sets the starting row and rebuilds both lists,
 * and every category-selection event rebuilds the entry list.
 */
using UnityCommon.DebugTools;
using UnityEngine;

public class StrongList : MonoBehaviour
{

    [SerializeField]
    private StrongInfoList m_strongList;
    [SerializeField]
    private StrongTypeList m_typeList;

    private void Awake()
    {
        // The subscription is removed in OnDestroy so the event never calls a destroyed object.
        UIEventManager.instance.AddEvent(UIEventEnum.Ref_StrongTypeSelete, Selete);
    }

    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.Ref_StrongTypeSelete, Selete);
    }

    public void Ref(int row)
    {
        m_typeList.m_rowIndex = row;
        // Rows below 1 are clamped to 1, e.g. 0 or -2 become 1.
        if (m_typeList.m_rowIndex < 1)
        {
            m_typeList.m_rowIndex = 1;
        }

        // The type list's Ref clicks the row, which sets m_seleteIndex and fires the event that
        // refreshes m_strongList; the next line refreshes it again.
        m_typeList.Ref();
        m_strongList.Ref();
        // The reset happens only after both lists have been built from the clicked row's index.
        StrongInfoManager.instance.m_seleteIndex = 1;
    }

    public void Selete()
    {
        m_strongList.Ref();
    }
}
