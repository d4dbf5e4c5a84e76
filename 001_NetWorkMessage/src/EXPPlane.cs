/*
 * Shows experience progress toward milestones. Start parses the m_mapexp config string into
 * key-to-threshold pairs, labels each EXPPlaneItem and subscribes OnSliderChange. OnSliderChange
 * turns GameGlobalData.instance.GodRewordEXP into a fill of 0.2 per passed threshold and lights
 * one item per 0.2 step. OnSliderClick slides m_moveTween between m_OpenPos and m_ClosePos with a
 * fresh TweenPosition and creates a Timer with ClosePanel, which slides the panel closed. m_isOpen
 * tracks the side the panel is moving to.
 */
using UnityEngine;
using System.Collections.Generic;
using SingleInstance;
using UICommon;
using UnityCommon;
[System.Serializable]
public class EXPPlane : MonoBehaviour
{
    /// <summary>
    /// Suffix added to milestone keys for display; for example, key 3 shows as 3XP.
    /// </summary>
    private const string m_flag = "XP";
    [SerializeField]
    private UISprite m_slider;
    [SerializeField]
    private List<EXPPlaneItem> m_expPlaneItemList = new List<EXPPlaneItem>();
    [SerializeField]
    private GameObject m_moveTween;
    [SerializeField]
    private TweenPosition m_tp;
    private Vector3 m_ClosePos = new Vector3(-1312f, 125f, 0f);
    private Vector3 m_OpenPos = new Vector3(-151f, 125f,0);
    public bool m_isOpen = false;
    [SerializeField]
    private float m_moveTime = 2f;
    private Timer m_timer;
    /// <summary>
    /// Maps each milestone key to its experience threshold, both kept as strings, so thresholds are
    /// parsed again on every query.
    /// </summary>
    private Dictionary<string, string> m_defDic = new Dictionary<string,string>();
    void Start()
    {
        m_expPlaneItemList.ForEach(x => x.CloseEX());
        string fixstr = GlobalVariableDefManager.instance.GetDataByID(1).m_mapexp;
       // Entries are "key,value" pairs joined by ';'. For example, "1,100;2,300;" gives {1:100,
       // 2:300}. Empty entries, such as the one after a trailing ';', are skipped, and a repeated
       // key makes Dictionary.Add throw.
       string[] temArr= fixstr.Split(';');
       for (int i = 0; i < temArr.Length; i++)
       {
            if(temArr[i]==string.Empty||temArr[i]==string.Empty)
            {
                continue;
            }
           m_defDic.Add(temArr[i].Split(',')[0],temArr[i].Split(',')[1]);
       }
       for (int i = 0; i < m_expPlaneItemList.Count; i++)
       {
           // Item i needs key i+1 in the config or the dictionary lookup throws; the title shows
           // the threshold and the info shows the key with XP.
           m_expPlaneItemList[i].SetInfo(m_defDic[(i+1).ToString()], (i+1).ToString()+m_flag);
          
       }
       m_slider.fillAmount = 0f;
       m_isOpen = true;
       SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.OnEXPPlaneSliderChange, OnSliderChange);
       // Runs once so the bar reflects the current experience before any event arrives.
       OnSliderChange();
    }
    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.OnEXPPlaneSliderChange, OnSliderChange);
        if (m_timer != null)
        {
            m_timer.Destroy();
            m_timer = null;
        }
    }
    private void OnSliderChange()
    {
        float amol = GetFillAmount();
        // The fill is capped at 1 because more than five passed thresholds would push it past 1.
        amol = amol > 1f ? 1f : amol;
        m_slider.fillAmount = amol;
        RefSlider();
    }
    /// <summary>
    /// 刷新进度条,球的亮光页面
    /// </summary>
    private void RefSlider()
    {
        // Items are only opened here, never closed; indexes 0 to 4 require at least five items in
        // the list.
        if (m_slider.fillAmount >= 0.2f)
        {
            m_expPlaneItemList[0].OpenEx();
        }
        if (m_slider.fillAmount >= 0.4f)
        {
            m_expPlaneItemList[1].OpenEx();
        }
        if (m_slider.fillAmount >= 0.6f)
        {
            m_expPlaneItemList[2].OpenEx();
        }
        if (m_slider.fillAmount >= 0.8f)
        {
            m_expPlaneItemList[3].OpenEx();
        }
        if (m_slider.fillAmount >= 1f)
        {
            m_expPlaneItemList[4].OpenEx();
        }

    }
    /// <summary>
    /// 球被点击
    /// </summary>
    public void OnSliderClick()
    {

        // Replacing the tween component restarts the move from the current position, even in the
        // middle of an animation.
        if (m_tp != null)
        {
            Destroy(m_tp);
            m_tp = null;
        }
        m_tp = m_moveTween.AddComponent<TweenPosition>();
        if (m_timer != null)
        {
            m_timer.Destroy();
            m_timer = null;
        }
        // The panel heads to the side opposite m_isOpen, and the flag is flipped after the tween
        // starts.
        Vector3 endPos = !m_isOpen ? m_OpenPos : m_ClosePos;
        Vector3 beigPos = m_moveTween.transform.localPosition;
        m_tp.from = beigPos;
        m_tp.to = endPos;
        m_tp.duration = m_moveTime;
        m_tp.PlayForward();
        m_isOpen =! m_isOpen;
        // Any earlier timer was destroyed above, so only one pending close exists.
        m_timer = new Timer(10f,ClosePanel);
    }
    public void FirstOpen()
    {
        // Only creates the close timer; no tween starts until ClosePanel runs.
        m_timer = new Timer(10f, ClosePanel);
    }
    private void ClosePanel()
    {
        // Returns early when the moved object no longer exists.
        if (m_moveTween == null)
        {
            return;
        }
        if (m_tp == null)
        {
            m_tp = m_moveTween.AddComponent<TweenPosition>();
        }

        Vector3 beigPos = m_moveTween.transform.localPosition;
        m_tp.from = beigPos;
        m_tp.to = m_ClosePos;
        m_tp.duration = m_moveTime;
        m_tp.PlayForward();
        m_timer = null;
        m_isOpen = false;
       
    }
    /// <summary>
    /// 获取要展示的经验
    /// </summary>
    /// <returns></returns>
    public string GetEXP()
    {
        // Keeps the key of the last entry, in dictionary enumeration order, whose threshold is
        // strictly below GodRewordEXP. With {1:100, 2:300} and 250 experience it returns 1XP, and
        // it returns 0XP when no threshold is passed.
        string ex = "0";
        foreach (var item in m_defDic)
        {
            if (GameGlobalData.instance.GodRewordEXP>int.Parse(item.Value))
            {
                ex = item.Key;               
            }
        }
        return ex + m_flag;
    }

    public int GetXP
    {
        get
        {
            // Same search as GetEXP, but returns the key as an int, or 0 when no threshold is
            // passed.
            int ex = 0;
            foreach (var item in m_defDic)
            {
                if (GameGlobalData.instance.GodRewordEXP > int.Parse(item.Value))
                {
                    ex = int.Parse(item.Key);
                }
            }
            return ex;
        }
    }

     public bool ShowEX
    {
        get 
        {
            // True as soon as any threshold is strictly below the current experience.
            bool show = false;
            foreach (var item in m_defDic)
            {
                if (GameGlobalData.instance.GodRewordEXP > int.Parse(item.Value))
                {
                    show = true;
                    break;
                }
            }
            return show;
        }
    }
    public float GetFillAmount()
    {
        // Adds 0.2 per passed threshold and stops at the first one not passed, so with {1:100,
        // 2:300} and 250 experience the fill is 0.2.
        float xp =0f;
        foreach (var item in m_defDic)
        {
            if (GameGlobalData.instance.GodRewordEXP > int.Parse(item.Value))
            {
                xp += 0.2f;
            }
            else
            {
                break;
            }
        }
        return xp;
    }

}
