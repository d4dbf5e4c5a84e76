using UnityEngine;

/// <summary>
/// One guild library row: its name, icon and level, today's bonus, the next level's bonus and the
/// fund the next level needs.
/// </summary>
public class CollecBonusNode : MonoBehaviour
{
    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_level;
    [SerializeField]
    private UILabel m_curRe;
    [SerializeField]
    private UILabel m_nextRe;
    [SerializeField]
    private UILabel m_upNeed;

    private CollecBonusData m_data;

    public void SetData(CollecBonusData data)
    {
        m_data = data;
        gameObject.SetActive(true);
        m_icon.spriteName = data.m_icon;
        m_name.text = data.m_name;
        m_level.text = string.Format("{0}/{1}", data.m_lv, data.m_limit);
        m_curRe.text = data.m_curRe;
        m_nextRe.text = data.m_nextRe;
        m_upNeed.text = data.m_upNeed.ToString();
    }
}
