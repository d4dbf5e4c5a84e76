/*
 * Holds the NGUI root and its ten screen anchors, which Awake finds by fixed paths, and parents
 * panels under a chosen anchor. It also moves the root under this singleton, snapshots and
 * restores anchor visibility, and hides groups of anchors. It lazily creates a background overlay
 * and a spin-mouse hint under Center, and switches the UI camera between normal, guide and
 * NPC-talk culling. Any exception during Awake is only logged, and fields after the failing step
 * stay unset.
 */
using UnityEngine;
using System;
using UnityCommon.DebugTools;
using System.Collections.Generic;
using SingleInstance;

/// <summary>
/// 游戏主UI得挂点，统一管理游戏面板位置
/// </summary>
public class UIRootInstrance : MonoSingleInstanceDontDestroy<UIRootInstrance>
{   
    /// <summary>
    /// UI根节点
    /// </summary>
    public UIRoot m_UIRoot;
    public Transform BottomRight;
    public Transform Bottom;
    public Transform BottomLeft;
    public Transform Left;
    public Transform TopLeft;
    public Transform Top;
    public Transform TopRight;
    public Transform Right;
    public Transform Center;
    public Transform BottomCenter;
    public Camera UICamera;
    public Camera GuideCamera;
    public int ManualWidth = 1920;
    public int ManualHeight = 1080;
    //底栏 底栏按钮左右移
    public bool bIsBottomFlag = false;  
    //是否从找回返回
    public bool isResFindBack = false;
    public HideAndroidButtons androidControl;

    //黑底
    private GameObject m_backbg;

    //提示鼠标
    private GameObject m_mouse;

    public bool withNpcLayer = false;
    void Awake()
    {
        try
        {
            // Each path must exist under "UI Root". FindChild returns null for a missing node, and
            // the anchor methods below use these fields without null checks.
            m_UIRoot = GameObject.Find("UI Root").GetComponent<UIRoot>();
            Bottom = m_UIRoot.transform.FindChild("Camera/Anchor/Panel/Anchor(Bottom)");
            BottomRight = m_UIRoot.transform.FindChild("Camera/Anchor/Panel/Anchor(BottomRight)");
            BottomLeft = m_UIRoot.transform.FindChild("Camera/Anchor/Panel/Anchor(BottomLeft)");
            Left = m_UIRoot.transform.FindChild("Camera/Anchor/Panel/Anchor(Left)");              
            TopLeft = m_UIRoot.transform.FindChild("Camera/Anchor/Panel/Anchor(TopLeft)");
            Top = m_UIRoot.transform.FindChild("Camera/Anchor/Panel/Anchor(Top)");
            TopRight = m_UIRoot.transform.FindChild("Camera/Anchor/Panel/Anchor(TopRight)");
            Right = m_UIRoot.transform.FindChild("Camera/Anchor/Panel/Anchor(Right)");
            Center = m_UIRoot.transform.FindChild("Camera/Anchor/Panel/Anchor(Center)");
            BottomCenter = m_UIRoot.transform.FindChild("Camera/Anchor/Panel/Anchor(BottomCenter)");
            // Parenting the root under this object keeps it together with the singleton.
            // GuideCamera is later attached to this same parent.
            m_UIRoot.transform.parent = base.transform;
            
            UICamera = m_UIRoot.transform.FindChild("Camera").GetComponent<Camera>();
            androidControl = gameObject.AddComponent<HideAndroidButtons>();
        }
        catch (Exception e)
        {
            DebugHelper.LogError(DebugTypeEnum.ALL, e.Message);
        }

    }

    /// <summary>
    /// Snapshots the active flag of all ten anchors, so SetState can restore them after ShieldAllUI
    /// or the other hide calls.
    /// </summary>
    public Dictionary<GameObject, bool> GetState()
    {
        return new Dictionary<GameObject, bool>()
        {
            {Bottom.gameObject,Bottom.gameObject.activeSelf},
            {BottomRight.gameObject,BottomRight.gameObject.activeSelf},
            {BottomLeft.gameObject,BottomLeft.gameObject.activeSelf},
            {Left.gameObject,Left.gameObject.activeSelf},
            {TopLeft.gameObject,TopLeft.gameObject.activeSelf},
            {Top.gameObject,Top.gameObject.activeSelf},
            {TopRight.gameObject,TopRight.gameObject.activeSelf},
            {Right.gameObject,Right.gameObject.activeSelf},
            {Center.gameObject,Center.gameObject.activeSelf},
            {BottomCenter.gameObject,BottomCenter.gameObject.activeSelf}
        };
    }

    /// <summary>
    /// Applies any GameObject-to-flag map, not only one produced by GetState.
    /// </summary>
    public void SetState(Dictionary<GameObject, bool> state)
    {
        foreach (var VARIABLE in state)
        {
            VARIABLE.Key.SetActive(VARIABLE.Value);
        }
    }

    /// <summary>
    /// 加入面板到主UI面板  背景面板
    /// </summary>
    /// <param name="go"></param>
    public void JoinPanel(GameObject go)
    {
        go.transform.parent = this.transform;
        // Setting transform.parent keeps the world scale, so the local scale is reset to 1
        // afterwards to match the parent.
        go.transform.localScale = new Vector3(1f,1f,1f);
    }

    public void JoinPanel(GameObject go,UIAnchorEnum _anchor)
    {
        Transform trans = null;
        switch (_anchor)
        {
            case UIAnchorEnum.Bottom:
                trans = Bottom;
                break;
            case UIAnchorEnum.BottomLeft:
                trans = BottomLeft;
                break;
            case UIAnchorEnum.BottomRight:
                trans = BottomRight;
                break;
            case UIAnchorEnum.Center:
                trans = Center;
                break;            
            case UIAnchorEnum.Left:
                trans = Left;
                break;
            case UIAnchorEnum.Right:
                trans = Right;
                break;
            case UIAnchorEnum.Top:
                trans = Top;
                break;
            case UIAnchorEnum.TopLeft:
                trans = TopLeft;
                break;
            case UIAnchorEnum.TopRight:
                trans = TopRight;
                break;
            case UIAnchorEnum.BottomCenter:
                trans = BottomCenter;
                break;
        }

        // An enum value with no case, or an anchor that Awake left null, falls back to parenting
        // under this root.
        if(trans == null)
        {
            JoinPanel(go);
            return;
        }
        go.transform.parent = trans;
        go.transform.localScale = new Vector3(1f, 1f, 1f);
    }


    public void ShowBg(bool isopen)
    {
        // The overlay is instantiated from UI/ShowBg under Center on first use and reused
        // afterwards. A first call with false still creates it.
        if (m_backbg != null)
        {
            NGUITools.SetActive(m_backbg,isopen);
        }
        else
        {
            m_backbg = GameObject.Instantiate(Resources.Load("UI/ShowBg")) as GameObject;
            m_backbg.transform.parent = Center;
            m_backbg.transform.localScale = Vector3.one;
            m_backbg.transform.localPosition = Vector3.zero;
            NGUITools.SetActive(m_backbg,isopen);
        }
    }

    public void UseMouse(Vector3 _pos,Transform _target)
    {
        if (m_mouse == null)
        {
            m_mouse = GameObject.Instantiate(Resources.Load("UI/SpinMouse")) as GameObject;
            m_mouse.transform.parent = Center;
        }

        // Each call sets the spinner's target and its local position under Center, so repeated
        // calls retarget the single instance.
        SpinWithMouse _mouse = m_mouse.GetComponent<SpinWithMouse>();
        _mouse.target = _target;
        m_mouse.transform.localPosition = _pos;

        m_mouse.SetActive(true);
    }

    /// <summary>
    /// Call UseMouse at least once first, because m_mouse is only created there.
    /// </summary>
    public void UnUseMouse()
    {
        m_mouse.SetActive(false);
    }

    /// <summary>
    /// 屏蔽UI.b:!false
    /// </summary>
    /// <param name="b"></param>
    public void ShieldAllUI(bool b)
    {
        // Center is left out, so panels under it stay visible while the other nine anchors toggle.
        Bottom.gameObject.SetActive(b);
        BottomRight.gameObject.SetActive(b);
        BottomLeft.gameObject.SetActive(b);
        Top.gameObject.SetActive(b);
        TopRight.gameObject.SetActive(b);
        TopLeft.gameObject.SetActive(b);
        Right.gameObject.SetActive(b);
        Left.gameObject.SetActive(b);
        BottomCenter.gameObject.SetActive(b);
        // When showing, BottomBtns is raised with the value of bIsBottomFlag as its bool argument.
        if (b)
        {
            if (bIsBottomFlag)
            {
                UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, true);
            }
            else
            {
                UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false);
            }
        }
    }

    /// <summary>
    /// 屏蔽UI
    /// </summary>
    /// <param name="b"></param>
    public void ShieldUIByNeed(bool b)
    {
        Top.gameObject.SetActive(b);
    }

    public void ShieldUIByBottomBtns(bool b)
    {
        Bottom.gameObject.SetActive(b);
        BottomRight.gameObject.SetActive(b);
        BottomLeft.gameObject.SetActive(b);
        Right.gameObject.SetActive(b);
    }
    /// <summary>
    /// 拿到主UI锚点
    /// </summary>
    /// <param name="pos"></param>
    public bool CheakPos(string pos,ref Transform trans)
    {
        // Returns false and leaves trans untouched for an empty name or a missing node. For
        // example, "Anchor(Top)" resolves to Camera/Anchor/Panel/Anchor(Top).
        if (pos == string.Empty)
        {
            return false;
        }
        string path = string.Format("Camera/Anchor/Panel/{0}", pos);
        if (m_UIRoot.transform.FindChild(path) == null)
        {
            return false;
        }

        trans = m_UIRoot.transform.FindChild(path);
        return true;
    }

    public void CheakGuideCamera(bool b)
    {
        if (b)
        {
            if (GuideCamera == null)
            {
                GuideCamera = new GameObject("GuideCamera").AddComponent<Camera>();
                GuideCamera.gameObject.AddComponent<UICamera>();
                GuideCamera.transform.parent = m_UIRoot.transform.parent;
                GuideCamera.transform.localScale = Vector3.one;
                GuideCamera.gameObject.layer = LayerMask.NameToLayer("Guide");
                // CopyFrom overwrites every camera setting, so the culling mask (layer 11 only)
                // and depth 1 are set after it. Disabling the UI camera's NGUI UICamera leaves
                // only the guide camera's instance handling input.
                GuideCamera.CopyFrom(UICamera);
                GuideCamera.cullingMask = 1 << 11;
                GuideCamera.depth = 1;
                UICamera.GetComponent<UICamera>().enabled = false;
            }
        }
        else
        {
            // Destroyed immediately rather than at the end of the frame, and the UI camera's input
            // handling is re-enabled. A repeated call with false does nothing.
            if (GuideCamera != null)
            {
                DestroyImmediate(GuideCamera.gameObject);
                UICamera.GetComponent<UICamera>().enabled = true;
            }
        }
    }

    public void OpenNpcTalkWithCamera(bool isopen)
    {
        if (isopen)
        {
            // 1 << 13 renders only layer 13 and 1 << 5 renders only layer 5; withNpcLayer records
            // which mask is active.
            UICamera.cullingMask = 1 << 13;
        }else
        {
            UICamera.cullingMask = 1 << 5;
        }
        withNpcLayer = isopen;
    }
    void FixedUpdate()
    {
    }
}
