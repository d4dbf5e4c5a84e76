/*
 * Keeps ten activity entry icons in step with ActivityManager. Ref runs once in Start and again on
 * each FunctionLimitRef event. For each icon it checks whether the activity is on and whether
 * UnLockAnimationControl has an unlock animation pending. It updates the icon when its visibility
 * differs or an animation is pending, and starts an UnLockAnimation when both are true. If any
 * icon was touched, RefGrid flags every UIGrid in m_AutoResPosition to reposition, and at the end
 * the arrow's visibility matches the store activity.
 */
using UnityEngine;
using SingleInstance;
using UICommon;
using UnityCommon;
public class FunctionLimit : MonoBehaviour
{
    /// <summary>
    /// Activity IDs passed to ActivityManager and UnLockAnimationControl, one for each icon field
    /// below.
    /// </summary>
    private const int m_XSHD_activeID = 17;
    private const int m_FL_activeID = 18;
    private const int m_JRMB_activeID = 19;
    private const int m_ZZBoss_activeID = 20; 
    private const int m_SC_activeID = 21;
    private const int m_JCWF_activeID = 22;
    private const int m_Store_activeID = 23;
    private const int m_CZ_activeID = 24;
    private const int m_BQ_activeID = 25;
    private const int m_MRHD_activeID = 26;
    [SerializeField]
    private GameObject m_XSHD;
    [SerializeField]
    private GameObject m_FL;
    [SerializeField]
    private GameObject m_JRMB;
    [SerializeField]
    private GameObject m_ZZBoss;
    [SerializeField]
    private GameObject m_SC;

    /// <summary>
    /// First-pay prize data read in Ref; the SC icon also depends on it.
    /// </summary>
    private FirstPayData data;
    [SerializeField]
    private GameObject m_JCWF;
    [SerializeField]
    private GameObject m_Store;
    [SerializeField]
    private GameObject m_CZ;
    [SerializeField]
    private GameObject m_BQ;

    [SerializeField]
    private GameObject m_MRHD;

    //是否改变了状态
    private bool isChangeState = false;
    /// <summary>
    /// 自动重置位置的组件
    /// </summary>
    [SerializeField]
    private UIGrid[] m_AutoResPosition;
    private const float UpdateUIFream = 1f;

    /// <summary>
    /// Scratch values reused by every icon block in Ref; each block overwrites both before use.
    /// </summary>
    private bool m_simpleActive;
    private bool m_canPlayAni;
    [SerializeField]
    private GameObject m_Arrow;
    /// <summary>
    /// Store activity state from the last Ref, applied to m_Arrow at the end of Ref.
    /// </summary>
    private bool arrowShow ;

    /// <summary>
    /// A pending animation alone is enough to enter a block even when visibility is unchanged. If
    /// the activity is off in that case, the icon is hidden, no animation starts and isChangeState
    /// is still set.
    /// </summary>
    private void Ref()
    {
        m_simpleActive = ActivityManager.Instance.JudgeSimpleActive(m_XSHD_activeID);
        m_canPlayAni = UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.JudgeCanPlayAni(m_XSHD_activeID);

        if (m_XSHD.activeSelf != m_simpleActive || m_canPlayAni)
        {
            m_XSHD.SetActive(m_simpleActive);
            isChangeState = true;
			if(m_simpleActive&&m_canPlayAni){
				new UnLockAnimation(m_XSHD,m_XSHD_activeID,null);
                
				
			}
        }
        m_simpleActive = ActivityManager.Instance.JudgeSimpleActive(m_FL_activeID);
        m_canPlayAni = UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.JudgeCanPlayAni(m_FL_activeID);
        if (m_FL.activeSelf != m_simpleActive || m_canPlayAni)
        {
            isChangeState = true;
            m_FL.SetActive(m_simpleActive);
            if (m_simpleActive && m_canPlayAni)
            {
                new UnLockAnimation(m_FL, m_FL_activeID, null);
            }
        }

        m_simpleActive = ActivityManager.Instance.JudgeSimpleActive(m_JRMB_activeID);
        m_canPlayAni = UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.JudgeCanPlayAni(m_JRMB_activeID);
        if (m_JRMB.activeSelf != m_simpleActive || m_canPlayAni)
        {
            isChangeState = true;
            m_JRMB.SetActive(m_simpleActive);
            if (m_simpleActive && m_canPlayAni)
            {
                new UnLockAnimation(m_JRMB, m_JRMB_activeID, null);
            }
        }

        m_simpleActive = ActivityManager.Instance.JudgeSimpleActive(m_ZZBoss_activeID);
        m_canPlayAni = UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.JudgeCanPlayAni(m_ZZBoss_activeID);
        if (m_ZZBoss.activeSelf != m_simpleActive || m_canPlayAni)
        {
            isChangeState = true;
            m_ZZBoss.SetActive(m_simpleActive);
            if (m_simpleActive && m_canPlayAni)
            {
                new UnLockAnimation(m_ZZBoss, m_ZZBoss_activeID, null);
            }
        }

        // Beyond the activity being on, the SC icon needs first-pay data with a definition and a
        // prize state other than Yet, so a null FirstpayPrizeData hides it.
        data = VIPHelper.instance.FirstpayPrizeData;
        m_simpleActive = data != null && data.def != null && data.prizeState != FistPayPrizeState_Type.Yet && ActivityManager.Instance.JudgeSimpleActive(m_SC_activeID);
        m_canPlayAni = UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.JudgeCanPlayAni(m_SC_activeID);
        if (m_SC.activeSelf != m_simpleActive || m_canPlayAni)
        {
            isChangeState = true;
            m_SC.SetActive(m_simpleActive);
            if (m_simpleActive && m_canPlayAni)
            {
                new UnLockAnimation(m_SC, m_SC_activeID, null);
            }
        }
        m_simpleActive = ActivityManager.Instance.JudgeSimpleActive(m_JCWF_activeID);
        m_canPlayAni = UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.JudgeCanPlayAni(m_JCWF_activeID);
        if (m_JCWF.activeSelf != m_simpleActive || m_canPlayAni)
        {
            isChangeState = true;
            m_JCWF.SetActive(m_simpleActive);
            if (m_simpleActive && m_canPlayAni)
            {
                new UnLockAnimation(m_JCWF, m_JCWF_activeID, null);
            }
        }

        m_simpleActive = ActivityManager.Instance.JudgeSimpleActive(m_Store_activeID);
        m_canPlayAni = UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.JudgeCanPlayAni(m_Store_activeID);
        if (m_Store.activeSelf != m_simpleActive || m_canPlayAni)
        {
             isChangeState = true;
            m_Store.SetActive(m_simpleActive);
            if (m_simpleActive && m_canPlayAni)
            {
                new UnLockAnimation(m_Store, m_Store_activeID, null);
            }
         
            // This holds only until the end of Ref, where m_Arrow is set from arrowShow.
            m_Arrow.SetActive(true);
        }
        // Read outside the if, so the arrow follows the store state even when the icon did not
        // change.
        arrowShow = m_simpleActive;

        m_simpleActive = ActivityManager.Instance.JudgeSimpleActive(m_CZ_activeID);
        m_canPlayAni = UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.JudgeCanPlayAni(m_CZ_activeID);
        if (m_CZ.activeSelf != m_simpleActive || m_canPlayAni)
        {
            isChangeState = true;
            m_CZ.SetActive(m_simpleActive);
            if (m_simpleActive && m_canPlayAni)
            {
                new UnLockAnimation(m_CZ, m_CZ_activeID, null);
            }
        }

        m_simpleActive = ActivityManager.Instance.JudgeSimpleActive(m_BQ_activeID);
        m_canPlayAni = UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.JudgeCanPlayAni(m_BQ_activeID);
        if (m_BQ.activeSelf != m_simpleActive || m_canPlayAni)
        {
            isChangeState = true;
            m_BQ.SetActive(m_simpleActive);
            if (m_simpleActive && m_canPlayAni)
            {
                new UnLockAnimation(m_BQ, m_BQ_activeID, null);
            }
        }

        m_simpleActive = ActivityManager.Instance.JudgeSimpleActive(m_MRHD_activeID);
        m_canPlayAni = UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.JudgeCanPlayAni(m_MRHD_activeID);
        if (m_MRHD.activeSelf != m_simpleActive || m_canPlayAni)
        {
            isChangeState = true;
            m_MRHD.SetActive(m_simpleActive);
            if (m_simpleActive && m_canPlayAni)
            {
                new UnLockAnimation(m_MRHD, m_MRHD_activeID, null);
            }
        
        }

        // isChangeState is set by any block above and cleared here, so the grids reposition once
        // per Ref however many icons changed.
        if (isChangeState)
        {
            isChangeState = false;
            RefGrid();
        }
        m_Arrow.SetActive(arrowShow);
    }
    /// <summary>
    /// 刷新grid
    /// </summary>
    private void RefGrid()
    {
        // repositionNow asks each NGUI UIGrid to lay out its children again, so the layout follows
        // the icons just shown or hidden.
        for (int i = 0; i < m_AutoResPosition.Length; i++)
        {

            m_AutoResPosition[i].repositionNow = true;
        }
    }
    private void Start()
    {
        // Both RefGrid and Ref listen to FunctionLimitRef, so every event also reflows the grids,
        // even when Ref changes nothing.
        SingleInstance.SingleInstance<UIEventManager>.Instance.AddEvent(UIEventEnum.FunctionLimitRef, RefGrid);
        SingleInstance.SingleInstance<UIEventManager>.Instance.AddEvent(UIEventEnum.FunctionLimitRef, Ref);
        // First sync on start; later syncs come only from the FunctionLimitRef event.
        Ref();
       
    }
    private void OnEnable()
    {
       
    }
    private void OnDisable()
    {
        
    }
    private void OnDestroy()
    {
        // These removals match the two AddEvent calls in Start, handler for handler.
        SingleInstance.SingleInstance<UIEventManager>.Instance.RemoveEvent(UIEventEnum.FunctionLimitRef, RefGrid);
        SingleInstance.SingleInstance<UIEventManager>.Instance.RemoveEvent(UIEventEnum.FunctionLimitRef,Ref);
    }
    /// <summary>
    /// 判断是否左边的活动是否开启了下一 、 领取提示箭头
    /// </summary>
    /// <returns></returns>
   private bool CheckArrowisOpen()
    {
        // True when any ShowIconDef entry has an m_open_taskid of -1; the search stops at the
        // first match.
        bool b = false;

        foreach(var item in ShowIconDefManager.Instance.data)
        {
            if (item.Value.m_open_taskid == -1)
            {
                b = true;
                  break;
            }
        }
        return b;
    }
}
