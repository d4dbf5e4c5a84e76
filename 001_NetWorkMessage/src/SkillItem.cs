using UnityEngine;

/// <summary>
/// One button of the skill wheel: the skill's icon with its cooldown cover and seconds, or, while
/// no skill is set, the hint of when one unlocks.
/// </summary>
public class SkillItem : MonoBehaviour
{
    public UISprite m_icon;

    /// <summary>
    /// Cover filled by the part of the cooldown left.
    /// </summary>
    [SerializeField]
    private UISprite m_cdMask;

    [SerializeField]
    private UILabel m_cdLabel;

    [SerializeField]
    private UILabel m_unlock;

    private CoolLocal m_cool;

    public CoolLocal LocalCool
    {
        get { return m_cool; }
    }

    public void SetData(CoolLocal cool)
    {
        m_cool = cool;
        m_icon.gameObject.SetActive(cool != null);
        m_unlock.gameObject.SetActive(cool == null);
        if (cool != null)
        {
            SkillDef def = SingleInstance<SkillDefManager>.instance.GetDataByID(cool.LocalSkillID);
            m_icon.spriteName = def == null ? string.Empty : def.m_icon;
        }
        ShowCD();
    }

    public void SetUnLockInfo(string text)
    {
        m_unlock.text = text;
    }

    public void BeginUseCoolDown(float cd)
    {
        if (m_cool == null)
        {
            return;
        }
        m_cool.Begin(cd);
        ShowCD();
    }

    public void SetCDToOver()
    {
        if (m_cool != null)
        {
            m_cool.Over();
        }
        ShowCD();
    }

    void Update()
    {
        if (m_cool != null && m_cdMask.gameObject.activeSelf)
        {
            ShowCD();
        }
    }

    void ShowCD()
    {
        float left = m_cool == null ? 0f : m_cool.Left;
        bool cooling = left > 0f;
        m_cdMask.gameObject.SetActive(cooling);
        m_cdLabel.gameObject.SetActive(cooling);
        if (cooling)
        {
            m_cdMask.fillAmount = m_cool.m_cd > 0f ? left / m_cool.m_cd : 0f;
            m_cdLabel.text = Mathf.CeilToInt(left).ToString();
        }
    }
}
