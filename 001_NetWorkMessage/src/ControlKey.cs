/*
 * Drives an on-screen joystick. A press shows the pad at the touch point and cancels automatic
 * movement, a drag moves the knob and sends a unit direction through UIEventManager as
 * ControlKey_Move, and a release hides the pad and sends ControlKey_Stop. The drag offset builds
 * up in m_dirOff between a press and its release, so Press must reset it before Drag runs. Scene
 * events can block dragging through StopControl until StartControl lifts the block, and a scene
 * change ends any drag through Stop.
 */
using UnityEngine;
[System.Serializable]
public class ControlKey : MonoBehaviour
{
    /// <summary>
    /// Container of the pad graphics; Press moves it to the touch point and SetVisiable fades its
    /// colour.
    /// </summary>
    public GameObject m_Joy;
    /// <summary>
    /// 点击区域
    /// </summary>
    public GameObject m_Click; 

    /// <summary>
    /// 遥感的图片
    /// </summary>
    // 摇杆图片  
    public Transform m_key;
    //遥感底座的图片
    // 摇杆图片的底座   
    public Transform m_dizuo;

    // 方向和距离
    private Vector3 m_dirOff = new Vector3();

    /// <summary>
    /// True only between a press and its release; Drag does nothing while it is false.
    /// </summary>
    private bool m_isPress;
    /// <summary>
    /// Last normalized drag direction, which is also the payload of ControlKey_Move.
    /// </summary>
    public Vector3 m_dir = new Vector3();
    private UISprite m_spr;
    private UIWidget m_wig;

    /// <summary>
    /// 标识是否停止控制摇杆运动
    /// </summary>
    private bool m_bStopControl = false;
    /// <summary>
    /// Every AddEvent here has a matching RemoveEvent in OnDestroy with the same handler, so change
    /// them in pairs.
    /// </summary>
    void Awake()
    {
		UIEventListener eventListener = UIEventListener.Get(gameObject);
        eventListener.onDrag = Drag;
        eventListener.onPress = Press;

        m_wig = this.gameObject.GetComponent<UIWidget>();
        
        SingleInstance.SingleInstance<Scene.SceneEventManager>.instance.AddEvent(Scene.SceneEventEnum.SceneChange, Stop);
        SingleInstance.SingleInstance<Scene.SceneEventManager>.instance.AddEvent(Scene.SceneEventEnum.StopJoyControl, StopControl);
        SingleInstance.SingleInstance<Scene.SceneEventManager>.instance.AddEvent(Scene.SceneEventEnum.StartJoyControl, StartControl);
    }

    void OnDestroy()
    {
        SingleInstance.SingleInstance<Scene.SceneEventManager>.instance.RemoveEvent(Scene.SceneEventEnum.SceneChange, Stop);
        SingleInstance.SingleInstance<Scene.SceneEventManager>.instance.RemoveEvent(Scene.SceneEventEnum.StopJoyControl, StopControl);
        SingleInstance.SingleInstance<Scene.SceneEventManager>.instance.RemoveEvent(Scene.SceneEventEnum.StartJoyControl, StartControl);
    }

    /// <summary>
    /// 停止控制(主体继续移动，遥感阻塞)
    /// </summary>
    private void StopControl()
    {
        // DragEnd runs first so a drag in progress ends and ControlKey_Stop goes out before
        // further drags are blocked.
        DragEnd(null);
        m_bStopControl = true;
    }
    /// <summary>
    /// 开始控制
    /// </summary>
    private void StartControl()
    {
        m_bStopControl = false;        
    }

	void OnEnable() {

		// Each time the component is enabled, every widget under m_Joy becomes fully transparent
		// while keeping its RGB.
		UIWidget[] widgts = m_Joy.GetComponentsInChildren<UIWidget>();
		foreach(UIWidget wig in widgts){
			wig.color = new Color(wig.color.r,wig.color.g,wig.color.b,0);
		}
        if (this.gameObject != null && this.gameObject.layer != LayerMask.NameToLayer("ControlKey"))
        {
            this.gameObject.layer = LayerMask.NameToLayer("ControlKey");
        }
	}

    void Start()
    {
        m_spr = m_key.GetComponent<UISprite>(); 
        m_spr.color = new Color(1f,1f,1f,0.4f);

        // Rest position of the knob: Press and Select put the knob back here, and DragEnd copies
        // this value into m_dirOff.
        m_locaPos = new Vector3(3.2f,-2.0f,0f);
        this.m_key.localPosition = m_locaPos;

        SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(gameObject, UIAnchorEnum.BottomLeft);

        UICommon.UICommonMethod.TweenColorBegin(m_Joy, 1f, 0.05f);
        if (this.gameObject != null && this.gameObject.layer != LayerMask.NameToLayer("ControlKey"))
        {
            this.gameObject.layer = LayerMask.NameToLayer("ControlKey");
        }
    }

    /// <summary>
    /// Deltas add up from the last press, so the knob follows the total finger offset. For example,
    /// deltas summing to (150, 200) give length 250 and m_dir (0.6, 0.8), and after the clamp to
    /// 195 the knob sits at about (117, 156).
    /// </summary>
    private void Drag(GameObject go, Vector2 v)
    {
        if (!m_isPress || m_bStopControl)
        {
            return;
        }
        // Full opacity while dragging; Start sets the knob to 0.4.
        m_spr.color = new Color(1f,1f,1f,1f);
        m_dirOff.x += v.x;
        m_dirOff.y += v.y;

        m_dir = m_dirOff.normalized;
        float pos = Mathf.Sqrt(m_dirOff.sqrMagnitude);
        if (pos > 195f)
        {
            pos = 195f;
        }

        // The knob is placed relative to the local origin, not relative to m_locaPos.
        this.m_key.localPosition = m_dir * pos;

        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<Vector3>(UIEventEnum.ControlKey_Move, m_dir);
    }

	private Vector3 m_locaPos;
    /// <summary>
    /// Ends a drag without moving the knob or fading the pad: it only clears the press flags,
    /// resets m_dirOff and sends ControlKey_Stop.
    /// </summary>
    void DragEnd(GameObject go)
    {
        m_isPress = false;
        SingleInstance.SingleInstance<Helpers>.instance.m_isJoykeyPress = false;

        m_dirOff = m_locaPos;
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ControlKey_Stop);
    }


    void Press(GameObject go, bool b)
    {

        if(b)
        {

            m_isPress = true;
            SingleInstance.SingleInstance<Helpers>.instance.m_isJoykeyPress = true;
            SetVisiable(true);
			Vector2 position = UICamera.currentTouch.pos;  

			// The pad goes to the widget touch point, with x shifted by -40 and y negated and then
			// shifted by 54.
			m_Joy.transform.localPosition = new Vector3(m_wig.GetTouchPoint().x - 40,-m_wig.GetTouchPoint().y + 54,0);

            // 判断是否正处于任务寻路状态
            if (SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.AutoMoveState)
            {
                // Manual control cancels task pathfinding: ClearOnStopFindWay runs before
                // StopFindWay, then TaskFindWayBreakOff is raised.
                SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.Instance.ClearOnStopFindWay();
                SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.StopFindWay();
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.TaskFindWayBreakOff);
            }
            //自动战斗寻路停止
            SingleInstance.SingleInstance<AutoPick>.instance.Stop();
            SingleInstance.SingleInstance<TaskAutoProcess>.instance.Stop();
        }
        else
        {
            m_isPress = false;
            SingleInstance.SingleInstance<Helpers>.instance.m_isJoykeyPress = false;
            SetVisiable(false);

            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ControlKey_Stop);
        }

		// Both press and release put the knob at rest and zero the offset, so each drag
		// accumulates from zero.
		this.m_key.localPosition = m_locaPos;
		m_dirOff = Vector3.zero;
    }

    void Stop()
    {
        DragEnd(null);
    }

	/// <summary>
	/// Treats a deselection the same way as the release branch of Press, and also logs an error
	/// message.
	/// </summary>
	void Select(GameObject obj, bool b_select){
		if (!b_select) {
			m_isPress = false;

			SingleInstance.SingleInstance<Helpers>.instance.m_isJoykeyPress = false;
			SetVisiable (false);

			SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent (UIEventEnum.ControlKey_Stop);


			this.m_key.localPosition = m_locaPos;
			m_dirOff = Vector3.zero;

			Debug.LogError ("选中状态取消");
		}
	}




    void SetVisiable(bool visiable)
    {
        if (visiable)
        {
            UICommon.UICommonMethod.TweenColorBegin(m_Joy, 0.5f, 1f);
        }
        else
        {
            UICommon.UICommonMethod.TweenColorBegin(m_Joy, 0.5f, 0.05f);
        }
    }

    void FixedUpdate()
    {
    }
}
