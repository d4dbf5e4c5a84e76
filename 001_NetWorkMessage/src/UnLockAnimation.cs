/*
 * Plays the fly-in animation for a newly unlocked function button. The constructor registers the
 * instance with the UnLockAnimationControl singleton under activeID, hides the button's icon and
 * effect children, keeps the optional callback and sets the state to Init. Play clones the icon
 * under the control's Parent with a background and an icon background, then chains Timers. Show
 * runs after 0.5 s. Move runs 1 s later, tweens the clone onto the button's icon and fades the
 * background over 0.8 s. End runs after that, restoring the button, playing a 3-second UIEffect,
 * invoking the callback and tearing down the clones. Destory is the abort path that restores the
 * button directly.
 */
using UnityEngine;

public class UnLockAnimation
{
    /// <summary>
    /// Read through AnimationState. It is Init after construction, Play once Play starts, and End
    /// after End or Destory.
    /// </summary>
    private UnLockAnimationState UAS;

    /// <summary>
    /// Keeps the timer created by Play or Move so that Destory can stop it.
    /// </summary>
    private Timer _timer;

    /// <summary>
    /// The delays chain as 0.5 s init, 1 s hold and 0.8 s move, so End fires about 2.3 s after
    /// Play.
    /// </summary>
    private const float f_initTime = 0.5f;
    private const float f_showTime = 1f;
    private const float f_moveToTime = 0.8f;

    private GameObject G_showIcon;
    private GameObject G_showBg;
    private GameObject G_showIconBg;
    private Transform t_startPos;
    private Transform t_endPos;

    private GameObject g_funcIcon;

    private System.Action callBack;

    private GameObject g_effect;
    private GameObject g_czEffect;
    /// <summary>
    /// 解锁预设   功能解锁的按钮   节点ID（在活动表里）  功能解锁回掉（解锁后按钮的事件）
    /// </summary>
    public UnLockAnimation(GameObject funcIcon,int activeID, System.Action callBack = null)
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.TopRightOpen);
        // Registration happens before any child is looked up, so the control knows about this
        // animation even if the button lacks an icon.
        UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.AddUnLockAnimation(this, activeID);
        //存储起来
        Transform icon = funcIcon.transform.Find("icon");
        if (icon)
        {
            icon.gameObject.SetActive(false);
        }
        else
        {
            // A missing "icon" child is only logged. Construction continues and Play later aborts
            // through Destory.
            Debug.LogError("怼死动过UImain的    没有找到icon  +    名字是: " + funcIcon.name);
        }
        g_funcIcon = funcIcon;
        Transform effect = funcIcon.transform.Find("ui_chongzhi");
        if (effect != null)
        {
            g_effect = effect.gameObject;
        }
        if (g_effect != null)
        {
            g_effect.SetActive(false);
        }

        Transform czEffect = funcIcon.transform.Find("Select");
        if (czEffect != null)
        {
            g_czEffect = czEffect.gameObject;
        }
        if (g_czEffect != null)
        {
            g_czEffect.SetActive(false);
        }


        // With no callback passed the field stays null, and End checks for that before calling it.
        if (callBack != null)
        {
            this.callBack = callBack;
        }
        UAS = UnLockAnimationState.Init;
    }

    public GameObject FuncIcon
    {
        get { return g_funcIcon; }
    }

    public UnLockAnimationState AnimationState
    {
        get { return UAS; }
    }

    public void Play()
    {
        // Without a button, Play does nothing and the state stays Init.
        if (g_funcIcon == null)
        {
            return;
        }
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.TopRightOpen);
        //每次都开始创建图标Icon
        Transform icon = g_funcIcon.transform.Find("icon");

        if (icon == null)
        {
            Debug.LogError("没有此图片的Icon");
        }
        if (icon == null || UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.Parent == null)
        {
            // Destory restores the button and sets the state to End, so a failed start still reads
            // as finished.
            Destory();
            return;
        }
        if (icon != null)
        {
            // A button without an "icon" child, or a missing parent, ends the animation above.
            G_showIcon = GameObject.Instantiate(icon.gameObject, new Vector3(0, 200, 0), Quaternion.identity) as GameObject;
            if (UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.Parent)
            {
                G_showIcon.transform.SetParent(UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.Parent.transform);
            }

            
            G_showIcon.GetComponent<UISprite>().MakePixelPerfect();
            G_showIcon.GetComponent<UISprite>().depth = 106;
            G_showIcon.transform.localPosition = new Vector3(0, 0, 0);


            TweenPosition tp = G_showIcon.AddComponent<TweenPosition>();
            tp.from = Vector3.zero;
            tp.to = new Vector3(0, 87, 0);
            tp.duration = 0f;

            //创建背景 
            G_showBg = GameObject.Instantiate(UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.AniBg, Vector3.zero, Quaternion.identity) as GameObject;
            // Parent is known to exist here, as it was checked above.
            G_showBg.transform.SetParent(UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.Parent.transform);

            G_showBg.transform.localPosition = new Vector3(0, 46, 0);
            G_showBg.transform.localScale = Vector3.one;
            G_showBg.SetActive(true);

            G_showIconBg = GameObject.Instantiate(UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.IconBg, Vector3.zero, Quaternion.identity) as GameObject;
            G_showIconBg.transform.SetParent(G_showBg.transform);
            G_showIconBg.transform.localPosition = new Vector3(0, -142, 0);
            G_showIconBg.transform.localScale = Vector3.one;
            G_showIconBg.SetActive(true);
        }

        //得到图标的坐标位置
        
        t_startPos = UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.Parent.transform;
        // The clone starts at the control Parent's world position. t_endPos is the button's own
        // icon, the target Move flies to.
        G_showIcon.transform.position = t_startPos.position;
        t_endPos = icon.transform;


        G_showIcon.SetActive(true);
        // Only this first timer and Move's timer are stored in _timer.
        _timer = new Timer(f_initTime, Show);
        UAS = UnLockAnimationState.Play;
    }

    /// <summary>
    /// 完全显示1秒
    /// </summary>
    private void Show()
    {
        // Waits f_showTime and then calls Move, so movement begins 1.5 s after Play.
        new Timer(f_showTime, Move);
    }

    /// <summary>
    /// 得到目标，Icon位置,完全显示1秒之后开始移动0.8秒
    /// </summary>
    private void Move()
    {
        // If the clone is already gone, for example after Destory, the chain stops here.
        if (G_showIcon == null)
        {
            return;
        }
        // Tweens from the clone's own transform to the button's icon transform over f_moveToTime.
        TweenTransform tp = G_showIcon.AddComponent<TweenTransform>();
        tp.from = G_showIcon.transform;
        tp.to = t_endPos;
        tp.style = UITweener.Style.Once;
        tp.duration = f_moveToTime;

        TweenAlpha ta = G_showBg.AddComponent<TweenAlpha>();
        ta.from = 1;
        ta.to = 0;
        ta.duration = f_moveToTime;
        _timer = new Timer(f_moveToTime, End);
    }
	
    private void End()
    {
        if (G_showIcon != null)
        {
            GameObject.Destroy(G_showIcon);
        }
        // The state is set to End before the callback runs, so the callback sees the animation as
        // finished.
        UAS = UnLockAnimationState.End;
        if (callBack != null)
        {
            callBack();
        }

        if (g_funcIcon)
        {
            // The "icon" child is known to exist here because Play aborts without it.
            g_funcIcon.transform.Find("icon").gameObject.SetActive(true);
        }
        GameObject effect = GameObject.Instantiate(UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.UIEffect, Vector3.zero, Quaternion.identity) as GameObject;
        effect.transform.SetParent(g_funcIcon.transform);
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localScale = new Vector2(500f, 500f);
        effect.SetActive(true);
        // The unlock effect on the button is destroyed after 3 seconds. The null check covers the
        // button being destroyed first.
        new Timer(3, () =>
        {
            if (effect != null)
            {
                GameObject.Destroy(effect);
            }
        });
        //g_funcIcon 取消闪烁

        if (g_funcIcon.GetComponent<TweenColor>())
        {
            // Removes any TweenColor on the button.
            GameObject.Destroy(g_funcIcon.GetComponent<TweenColor>());
        }
        if (g_czEffect != null)
        {
            g_czEffect.SetActive(true);
        }
        if (G_showBg != null)
        {
            GameObject.Destroy(G_showBg);
        }
        if (G_showIconBg != null)
        {
            GameObject.Destroy(G_showIconBg);
        }
    }


    /// <summary>
    /// 在解锁的时候摧毁本来的东西
    /// </summary>
    public void Destory()
    {
        if (G_showIcon)
        {
            // The clone's alpha is set back to 1 before it is destroyed at the end of this method.
            G_showIcon.GetComponent<UISprite>().alpha = 1f;
        }
        if (g_funcIcon.transform.Find("icon"))
        {
            g_funcIcon.transform.Find("icon").gameObject.SetActive(true);
        }
        if (g_funcIcon.GetComponent<TweenColor>())
        {
            GameObject.Destroy(g_funcIcon.GetComponent<TweenColor>());
        }
        if (_timer != null)
        {
            // Stops the stored timer so the step it schedules does not run after the teardown.
            _timer.Destroy();
        }
        if (g_effect != null)
        {
            g_effect.SetActive(true);
        }
        if (g_czEffect != null)
        {
            g_czEffect.SetActive(true);
        }
        if (G_showBg != null)
        {
            GameObject.Destroy(G_showBg);
        }
        if (G_showIconBg != null)
        {
            GameObject.Destroy(G_showIconBg);
        }
        UAS = UnLockAnimationState.End;
        if (G_showIcon)
        {
            GameObject.Destroy(G_showIcon);
        }
    }
}
