/*
 * Progress-bar panel that fills over CommonProgressControl.Timeing seconds and reports the result
 * back to that control. Once its resource loads, the load callback finds the slider and title and
 * calls Show. Show starts a repeating 0.02-second tick only if a bar is active.
 */
using UnityEngine;

public class UICommonProgress : UIPanelBase<UIPanelControl,UIDataInfoBase>
{
    private const string Name = "UICommonProgress";

    protected UISlider m_progress;
    protected UILabel m_title;

    // Use this for initialization
    void Start()
    {
        name = Name;
        InitResource(Name,InitResourceOver);
    }

    /// <summary>
    /// If either child is missing, the exception is logged, the field stays null, and Show does
    /// nothing.
    /// </summary>
    void InitResourceOver(bool b)
    {
        if (b)
        {
            try
            { 
                m_progress = transform.FindChild("UICommonProgress(Clone)/Slider").GetComponent<UISlider>();
                m_title = transform.FindChild("UICommonProgress(Clone)/Title").GetComponent<UILabel>();
            }
            catch(System.Exception e)
            {
                Debug.LogException(e);
            }
            Show();
        }  
    }

    public override void Show()
    {
        if (m_progress != null && m_title != null&& CommonProgressControl.instance.progressActive)
        {
            base.Show();
            m_progress.value = 0;
            m_title.text = CommonProgressControl.instance.Testing;
            InvokeRepeating("activeProgress", 0.0f, 0.02f);
        }
    }
    /// <summary>
    /// Here the callback runs before the panel closes; on normal completion the panel closes first.
    /// </summary>
    public void Bebreak()
    {
        CancelInvoke("activeProgress");
        CommonProgressControl.instance.OverProgress(false);
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonProgress>(PanelShowStyle.Nomal);
    }
    /// <summary>
    /// Adds 0.02 divided by Timeing on each tick, so the bar fills in about Timeing seconds. With
    /// Timeing 2, each tick adds 0.01 and 100 ticks fill it.
    /// </summary>
    void activeProgress()
    {
        if (m_progress.value >= 1)
        {
            CancelInvoke("activeProgress");
            SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonProgress>(PanelShowStyle.Nomal);
            CommonProgressControl.instance.OverProgress(true);
        }
        m_progress.value += (1.0f / CommonProgressControl.instance.Timeing) * 0.02f;
    }
}
