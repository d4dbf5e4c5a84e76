/*
 * Plays function-unlock animations one at a time from a queue. It keeps a list of unlock IDs whose
 * animation has been queued, so JudgeCanPlayAni can refuse repeats. Awake loads that list from
 * UGuideData's saved string, and SaveData serializes it. The object reparents itself under the
 * main UI node it finds by path: in Awake, and again on each enqueue if the node was missing
 * before.
 */
using GameSpace;
using System;
using System.Collections.Generic;
using UnityCommon.SingleInstance;
using UnityEngine;

public class UnLockAnimationControl : MonoSingleInstanceDontDestroy<UnLockAnimationControl>
{
    const string UnitySaveDataFlag = "PlayFuncAniFlag";

    /// <summary>
    /// UI地图父节点
    /// </summary>
    [SerializeField]
    private GameObject g_parent;

    /// <summary>
    /// 播放功能开启动画时伴随的特效
    /// </summary>
    [SerializeField]
    private GameObject e_UIEffect;

    private UnLockAnimation m_NowPlayAni;

    private Queue<UnLockAnimation> Q_unLockAniQueue = new Queue<UnLockAnimation>();

    /// <summary>
    /// Unlock IDs already queued; each ID appears once, and this list is what SaveData writes.
    /// </summary>
    private List<int> D_PlayAniFlagList = new List<int>();

    #region Property
    public GameObject Parent 
    {
        get
        {
            return g_parent;
        }
    }
    public GameObject UIEffect { get; set; }
    public GameObject AniBg { get; set; }
    public GameObject IconBg { get; set; }
    public GameObject ShowEffect { get; set; }
    #endregion

    void Awake()
    {
        Q_unLockAniQueue.Clear();
        g_parent = GameObject.Find("UI Root/Camera/Anchor/Panel/Anchor(Center)/UIMain");
        if (g_parent != null)
        {
            this.transform.SetParent(g_parent.transform);
        }
        LoadData(SingleInstance<UGuideData>.instance.UnLockAnimationData);

        m_NowPlayAni = null;
    }

	// Use this for initialization
	void Start ()
    {
	}

    /// <summary>
    /// A finished animation is cleared on one tick, and the next is dequeued on a following tick; a
    /// null entry is skipped on the tick after it is dequeued.
    /// </summary>
    void FixedUpdate()
    {
        if (Q_unLockAniQueue.Count == 0)
        {
            return;
        }
        if (m_NowPlayAni != null)
        {
            if (m_NowPlayAni.AnimationState == UnLockAnimationState.End)
            {
                m_NowPlayAni = null;
            }
            return;
        }

        m_NowPlayAni = Q_unLockAniQueue.Dequeue();
        if (m_NowPlayAni != null)
        {
            m_NowPlayAni.Play();
        }
    }

    void OnDestroy()
    {
        ClearData();
    }

    public void ClearData()
    {
        Q_unLockAniQueue.Clear();
        D_PlayAniFlagList.Clear();
    }

    public void AddUnLockAnimation(UnLockAnimation UA, int activeID)
    {
        Q_unLockAniQueue.Enqueue(UA);

        // The ID is recorded when queued, not when playback ends; a repeated ID is queued again
        // but stored once.
        if (!D_PlayAniFlagList.Contains(activeID))
        {
            D_PlayAniFlagList.Add(activeID);
        }

        //设置任务条件‘播放功能开启动画’的计数
        SingleInstance<UGuideData>.Instance.OnLockAniPlay();

        if (g_parent == null)
        {
            g_parent = GameObject.Find("UI Root/Camera/Anchor/Panel/Anchor(Center)/UIMain");
        }
        if (g_parent != null)
        {
            this.transform.SetParent(g_parent.transform);
        }
    }

    public void LoadData(string flags)
    {
        D_PlayAniFlagList.Clear();
        // The IDs are '@'-separated, and blank pieces are skipped, e.g. "3@7@" gives 3 and 7; a
        // blank first piece ends loading with the list empty.
        string[] flagLIst = flags.Split('@');

        if (flagLIst[0] == string.Empty || flagLIst[0] == "")
        {
            return;
        }

        foreach (string flagid in flagLIst)
        {
            if (flagid == string.Empty || flagid == "")
            {
                continue;
            }
            D_PlayAniFlagList.Add(int.Parse(flagid));
        }
    }

    public string SaveData()
    {
        // Writes "&" and then each ID followed by '@', e.g. IDs 3 and 7 give "&3@7@".
        string strInt = "&";
        foreach (var flag in D_PlayAniFlagList)
        {
            string flagid = flag + "@";

            strInt += flagid;
        }
        return strInt;
    }

    //判断这个开启项是否已经播放过开启动画
    public bool JudgeCanPlayAni(int actionID)
    {
        // True only for an ID with a ShowIconDef whose m_open_taskid isn't -1, and only if that ID
        // has not yet been recorded.
        ShowIconDef def = ShowIconDefManager.Instance.GetDataByID(actionID);

        //由于SystemOpenUI_Animation表与系统开启表是1:1对应的，所以如果取不到数据也直接返回false
        //原始数据有误

        if (def == null || def.m_open_taskid == -1)
        {
            return false;
        }

        return !D_PlayAniFlagList.Contains(actionID);
    }
}
