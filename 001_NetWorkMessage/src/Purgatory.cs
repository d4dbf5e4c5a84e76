/*
 * Target panel that lists purgatory monster kill goals and reward props from the shared
 * CurrentPurgatoryData instance. Open caches that instance and rebuilds every row and prop slot.
 * The progress event is registered in OnStart and removed in OnDestroy. Through the cached
 * reference, that event rewrites the count text and color of one row, and it has no effect until
 * Open has set m_data.
 */
using UnityEngine;
using SingleInstance;

public class Purgatory : TargetBase
{
    //直接className到Inspector面板该GameObject所有子物体拖上去
    [SerializeField]
    UILabel[] m_monsterName;
    [SerializeField]
    UILabel[] m_monsterNumber;
    [SerializeField]
    UIGrid m_grid;
    [SerializeField]
    Prop[] m_prop;
    [SerializeField]
    Color m_unComplete;
    [SerializeField]
    Color m_complete;
    [SerializeField]
    UILabel m_time;

    /// <summary>
    /// Set only by Open, and read later by progress updates.
    /// </summary>
    CurrentPurgatoryData m_data;

    // Use this for initialization
    public override void OnStart()
    {
        base.OnStart();

        //刷新进度
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.PurgatoryProgressUpdate, PurgatoryProgressUpdate); 
    }

    void OnDestroy()
    {
        //刷新进度
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.PurgatoryProgressUpdate, PurgatoryProgressUpdate); 
    }
    public override void Open()
    {
        base.Open();
        m_data = SingleInstance<CurrentPurgatoryData>.instance;
        if (m_data != null)
        {
            // Rows are filled only when the name and number arrays have the same length. Slot i
            // shows the monster stored under key i, and slots with no such key are hidden.
            if (m_monsterName.Length == m_monsterNumber.Length)
            {
                for (int i = 0; i < m_monsterName.Length; ++i)
                {
                    if (m_data.monster.ContainsKey(i) == true)
                    {
                        m_monsterName[i].text = string.Format(Helpers.Language(400019), m_data.monster[i].name);
                        // The count label is placed right after the name label, offset by the
                        // name's local width, so it follows names of any length.
                        m_monsterNumber[i].transform.localPosition = m_monsterName[i].transform.localPosition + (m_monsterName[i].localSize.x * Vector3.right);
                        m_monsterNumber[i].text = string.Format(Helpers.Language(70127), m_data.monster[i].currentNumber, m_data.monster[i].targetNumber);
                        // A row uses the incomplete color while current is below target, and the
                        // complete color at or above it. For example, 3 of 5 is incomplete and 5
                        // of 5 is complete.
                        m_monsterNumber[i].color = m_data.monster[i].currentNumber < m_data.monster[i].targetNumber ? m_unComplete : m_complete;
                        m_monsterName[i].gameObject.SetActive(true);
                        m_monsterNumber[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        m_monsterName[i].gameObject.SetActive(false);
                        m_monsterNumber[i].gameObject.SetActive(false);
                    }
                }
            }

            // The first prop.Count slots take data in order and the remaining slots are reset.
            // Data beyond the slot count is not shown.
            for (int i = 0; i < m_prop.Length; ++i)
            {
                if (i < m_data.prop.Count)
                {
                    m_prop[i].Set(m_data.prop[i]);
                }
                else
                {
                    m_prop[i].Reset();
                }
            }

            // Repositioning runs after the slots are toggled, so the grid lays out only the final
            // set.
            m_grid.Reposition();

            m_time.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Refreshes only the text and color of the row for this monster key. The position and
    /// visibility of the row stay as Open left them.
    /// </summary>
    void PurgatoryProgressUpdate(int index)
    {
        if (m_data != null)
        {
            if (m_monsterName.Length == m_monsterNumber.Length)
            {
                if (m_data.monster.ContainsKey(index) == true)
                {
                    m_monsterNumber[index].text = string.Format(Helpers.Language(70127), m_data.monster[index].currentNumber, m_data.monster[index].targetNumber);
                    m_monsterNumber[index].color = m_data.monster[index].currentNumber < m_data.monster[index].targetNumber ? m_unComplete : m_complete;
                }
            }
        }
    }

    void Update()
    {
    }


}
