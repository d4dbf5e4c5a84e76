/*
 * Shows the god-reward summary: a title from the EXP plane, the stored GodRewordEXP count, an
 * extra-state marker and an explanation line with a computed number. Awake wires the two buttons
 * to the EXP and info planes, subscribes three UI events and fills the labels once at once;
 * OnDestroy unsubscribes them. Other code shows or hides the panel and pushes refreshes through
 * those events.
 */
using UnityEngine;
using SingleInstance;

public class GodRewordPanel : MonoBehaviour
{
    [SerializeField]
    private EXPPlane m_expPlane;

    [SerializeField]
    private InfoPlane m_infoPanel;


    [SerializeField]
    private GameObject m_expButton;

    [SerializeField]
    private GameObject m_infoButton;

    //神赏等级
    [SerializeField]
    private UILabel m_title;

    //骰子个数
    [SerializeField]
    private UILabel m_info;

    //crazy
    [SerializeField]
    private GameObject m_ex;

    //点击张闭面板
    [SerializeField]
    private UILabel m_label;

    //说明文字
    [SerializeField]
    private UILabel m_infoLabel;


    /// <summary>
    /// True between Awake and OnDestroy; OnGodRewordPanel ignores requests outside that span.
    /// </summary>
    private bool isInit;
    void Awake()
    {
        isInit = true;

        UIEventListener.Get(m_expButton).onClick = OnEXPButtonClick;
        UIEventListener.Get(m_infoButton).onClick = OnInfoButtonClick;
        SingleInstance<UIEventManager>.instance.AddEvent<bool>(UIEventEnum.OnGodRewordPanel, OnGodRewordPanel);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.OnGodRewordChanged, OnGodRewordChanged);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.OnFirstOpenGodReword, OnFirstOpenGodReword);
        OnGodRewordChanged();

        m_label.text = SingleInstance<LanguageManager>.instance.GetValueById(9320903);
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<bool>(UIEventEnum.OnGodRewordPanel, OnGodRewordPanel);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.OnGodRewordChanged, OnGodRewordChanged);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.OnFirstOpenGodReword,OnFirstOpenGodReword);

        isInit = false;
    }



    void OnGodRewordChanged()
    {
        // Each reference goes through Unity's null test, so an unassigned label or object is
        // skipped instead of throwing.
        if (m_title)
        {
            m_title.text = m_expPlane.GetEXP();
        }
        if(m_info)
        {
            m_info.text = SingleInstance<GameGlobalData>.instance.GodRewordEXP.ToString();
        }
        if (m_ex)
        {
            m_ex.SetActive(m_expPlane.ShowEX);
        }

        if(m_infoLabel)
        {
            // The base is 1 when no Feast activity data is found, otherwise the activity's current
            // spend; GetXP is then added. For example, no feast and GetXP 20 gives 21, while a
            // spend of 3 gives 23.
            int currentGold = 1;
            var tmpAct = SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.Feast);
            var exAct = tmpAct as FeastActivityData;
            if (exAct != null)
            {
                currentGold = exAct.currentSpend.@double;
            }
            currentGold += m_expPlane.GetXP;
            m_infoLabel.text = string.Format(SingleInstance<LanguageManager>.instance.GetValueById(9320904),currentGold);
        }
    }

    void OnGodRewordPanel(bool b)
    {
        if (!isInit) return;
        try
        {
            if (this.gameObject == null) return;
            // SetActive is skipped when the object is already in the requested state; any
            // exception in this block is caught and dropped.
            if (this.gameObject.activeSelf == b) return;
            this.gameObject.SetActive(b);


        }
        catch (System.Exception)
        {
            
        }
    }

    void OnFirstOpenGodReword()
    {
        if (m_expPlane)
        {
            m_expPlane.FirstOpen();
        }
    }

    void OnEXPButtonClick(GameObject sender)
    {
        m_expPlane.OnSliderClick();
    }

    void OnInfoButtonClick(GameObject sender)
    {
        m_infoPanel.OpenInfoPanel();
    }
}
