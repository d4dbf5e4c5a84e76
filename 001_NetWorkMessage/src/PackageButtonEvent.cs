/*
 * Drives the bag button on the main UI. A click fires the BottomBtns event with a callback that
 * opens the character panel. Two red-dot objects follow whether the bag is full and whether it
 * holds reward items. While the bag is full, the button shakes for half a second every five
 * seconds around the position Start cached.
 */
using System;
using SingleInstance;
using UnityEngine;

public class PackageButtonEvent : MonoBehaviour
{
    [SerializeField]
    private GameObject m_reminder;  //红点背包已满
    [SerializeField]
    private GameObject m_packageReminder;   //背包红点
    //包裹里是否有奖励物品
    private bool m_packageHasReword;

    private TimeCounter m_counter;

    #region MonoBehaviour
    void Start()
    {
        UIEventListener.Get(this.gameObject).onClick = OnClickCallBack;
        m_counter = new TimeCounter();
        tp = base.GetComponent<TweenPosition>();
        oldpos = this.transform.position;
        // First call after 1 s, then every 5 s; each call resets time, which starts a new 0.5 s
        // shake.
        InvokeRepeating("Shacke",1, 5f);///定时器，每隔5秒触发一次抖动
        //重复执行
    }

    #endregion

    #region Function

    void OnClickCallBack(GameObject go)
    {
        SingleInstance<UIEventManager>.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false, () =>
        {
            SingleInstance<UIManager>.instance.OpenUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal).Show();
        });
    }
    //抖动参数
    private float shakeAmount = 0.01f;
    private float decreaseFactor = 1f;
    /// <summary>
    /// Remaining shake time, counted down in Update.
    /// </summary>
    private float time = 0.5f;

    private TweenPosition tp;//tween动画，位置变换
    private Vector3 oldpos;//记录原位置

    ///会调用的函数，每隔5秒触发一次抖动
    void Shacke()
    {
        time = 0.5f;
    }

    void Update()
    {
        if (Helpers.BagIsFull(1, false) && !m_reminder.activeInHierarchy)
        {
            m_reminder.SetActive(true);
        }
        else if (!Helpers.BagIsFull(1, false) && m_reminder.activeInHierarchy)
        {
            m_reminder.SetActive(false);
        }
        //抖动动力
        if (Helpers.BagIsFull(1, false) && time > 0)
        {
            // Random offset within a 0.01-unit sphere around the cached world position, recomputed
            // every frame.
            Vector3 r = UnityEngine.Random.insideUnitSphere * shakeAmount;
            this.transform.position = oldpos + r;
            time -= UnityEngine.Time.deltaTime * decreaseFactor;
        }
        else//停止抖动
        {
            // Restored every frame when not shaking, so the button always rests at oldpos.
            this.transform.position = oldpos;
        }
    }
    //包裹数量变化事件不准 改用每帧判断
    void FixedUpdate()
    {
        m_packageHasReword = Helpers.BagHaveRewordItem();
        if (m_packageReminder.activeSelf != m_packageHasReword)
        {
            m_packageReminder.SetActive(m_packageHasReword);
        }
    }
    #endregion
}
