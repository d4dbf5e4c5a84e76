/*
 * Animates the waiting spinner. UIHoldOn.Show reaches Reset through SafeReset, which hides the
 * spinner and notes the time. FixedUpdate shows the spinner once more than 0.3 seconds have
 * passed, so short waits never flash it. It then turns the spinner in steps. After m_waitTime it
 * closes the hold-on and runs the timeout action, or a default hint if none is set.
 */
using UnityEngine;
using SingleInstance;

public class HoldOn : MonoBehaviour
{
    [SerializeField]
    private float m_speed = 45f;
    [SerializeField, Tooltip("旋转对象")]
    private Transform m_tf = null;
    [SerializeField, Tooltip("每次时间"), Range(0.01f, 3f)]
    private float m_intervalTime = 0.1f;
    [SerializeField]
    private GameObject m_label = null;
    private float m_latestTime;
    private float m_time;
    private float m_delayTime = 0.1f;//延时时间，默认0.1秒
    private float m_waitTime = 8;
    private bool m_isDelayEnd = false;
    private bool m_timeout = false;
    private System.Action m_onTimeAction = null;
    /// <summary>
    /// The last instance to run Awake. SafeReset acts on it and does nothing before any instance
    /// exists.
    /// </summary>
    private static HoldOn g_this;

    private void Awake()
    {
        g_this = this;
    }
    public static void SafeReset()
    {
        if (g_this != null)
            g_this.Reset();
    }
    /// <summary>
    /// Reset clears the action and restores an 8-second wait, so SetAction and SetTime only take
    /// effect if they are called after the panel is shown.
    /// </summary>
    public void SetAction(System.Action action)
    {
        m_onTimeAction = action;
    }
    public void SetTime(float time)
    {
        m_waitTime = time;
        
    }
    private void Reset()
    {
        m_time = m_delayTime = Helpers.time;
        m_isDelayEnd = false;
        m_tf.gameObject.SetActive(false);
        m_label.SetActive(false);
        m_onTimeAction = null;
        m_waitTime = 8;
    }

    private void FixedUpdate()
    {
        float nowTime = Helpers.time;
        if (!m_isDelayEnd && (nowTime - m_delayTime) > 0.3f)//过滤掉0.3秒一下的连接时间
        {
            m_tf.localRotation = Quaternion.identity;
            m_time = m_latestTime = Helpers.time;
            m_timeout = true;
            m_tf.gameObject.SetActive(true);
            m_label.SetActive(true);
            m_isDelayEnd = true;
            
        }
        // m_latestTime moves forward by whole intervals instead of jumping to now, so after a
        // stall the spinner catches up one step per FixedUpdate. With the defaults it turns 45
        // degrees every 0.1 seconds.
        if (m_isDelayEnd && (nowTime - m_latestTime >= m_intervalTime))
        {
            m_tf.Rotate(Vector3.back * m_speed);
            m_latestTime += m_intervalTime;
            if (nowTime - m_time > m_waitTime && m_timeout)
            {
                NetworkHelper.CloseHoldOn();
                if(m_onTimeAction != null)
                {
                    m_onTimeAction();
                }
                else
                {
                    NetworkHelper.OpenCommonHint(LanguageManager.instance.GetValueById(404023), false);
                }

                // Clearing both flags stops the timeout from firing again on later steps.
                m_timeout = m_isDelayEnd = false;
            }
        }
    }
}
