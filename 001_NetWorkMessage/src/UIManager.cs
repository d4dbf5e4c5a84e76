/*
 * Keeps one registry of UI panels keyed by type-name strings: a panel is created on its first open
 * and reused after that, and every open and close goes through BeginShowPanel. BeginShowPanel
 * applies click shielding and the money-bar event, then shows or hides the panel in one of four
 * display styles. When a show method closes a panel, CheakRecaver reopens the return target that
 * PushRelevan registered for it and then drops that link. Apart from this, PushState pushes a
 * snapshot of which panels and root objects are active, and RevertState pops the newest one and
 * reapplies it. For that reason OpenUIPushState and CloseUIPopState must be called in matching
 * pairs.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using UnityEngine;
using UnityCommon;
using System.Reflection;
using SingleInstance;

/// <summary>
/// UI 管理类，所有的 UI 操作都使用这个类，多个界面常 才在该类中记录
/// </summary>
public class UIManager : SingleInstance<UIManager>
{
    /// <summary>
    /// 保存所有的界面的hash集
    /// </summary>
    private Hashtable m_table;

    //判断 上一个界面是否 要重新打开
    private Stack<UIShowState> m_stateStack;

    //上一个界面，父对象,能恢复界面(走了ESC，到上个界面哈哈)
    private Dictionary<IUIPanel, IUIPanel> m_relevanStack;

    /// <summary>
    /// UI 管理类构造函数
    /// </summary>
    public UIManager()
    {
        // Keys are type ToString names from the generic methods or the raw names given to the
        // string overloads; values are the panel components.
        m_table = new Hashtable();
        m_stateStack = new Stack<UIShowState>();
        m_relevanStack = new Dictionary<IUIPanel, IUIPanel>();
    }
  /// <summary>
  /// 父界面T 点击 W 
  /// </summary>
  /// <typeparam name="T">父</typeparam>
  /// <typeparam name="W">自</typeparam>
  /// <returns></returns>
    public void PushRelevan<T, W>()
        where T : MonoBehaviour, IUIPanel
        where W : MonoBehaviour, IUIPanel
    {
        // Uses the same key form as BeginShowPanel<T>, so both panels must already have been
        // opened through the generic path.
        string parentType = typeof(T).ToString();
        string panelType = typeof(W).ToString();
        // If either panel is not registered, the call does nothing and no link is made.
        if (!m_table.ContainsKey(parentType) || !m_table.ContainsKey(panelType))
        {
            return;
        }
        // The map key is T's panel and the value is W's panel, so closing T later reopens W.
        IUIPanel panel = m_table[parentType] as IUIPanel;
        IUIPanel parent = m_table[panelType] as IUIPanel;
        // Re-registering a panel replaces its return target, as the string overload below does.
        m_relevanStack[panel] = parent;
    }

    /// <summary>
    /// The names must match the keys used by OpenUI(string); the first panel is the one closed and
    /// the second is the one reopened.
    /// </summary>
    public void PushRelevan(string panelname, string panelnameW)
    {
        // Unregistered names are ignored silently.
        if (!m_table.ContainsKey(panelname) || !m_table.ContainsKey(panelnameW))
        {
            return;
        }

        IUIPanel panel = m_table[panelname] as IUIPanel;
        IUIPanel parent = m_table[panelnameW] as IUIPanel;

        if (m_relevanStack.ContainsKey(panel))
        {
            m_relevanStack[panel] = parent;
        }
        else
        {
            m_relevanStack.Add(panel, parent);
        }
    }

  

    public T OpenUI<T>(PanelShowStyle _style = PanelShowStyle.Nomal) where T : UnityEngine.MonoBehaviour, IUIPanel
    {
        // Records the name before showing; closing does not update it.
        GameGlobalData.last_UIname = typeof(T).ToString();
        return BeginShowPanel<T>(true, _style);
    }


    public IUIPanel OpenUI(string panleName, PanelShowStyle _style = PanelShowStyle.Nomal)
    {
        GameGlobalData.last_UIname = panleName;
        return BeginShowPanel(panleName, true, _style);
    }
    /// <summary>
    /// 打开一个界面：深入
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="_style"></param>
    /// <returns></returns>
    public T OpenUIPushState<T>(PanelShowStyle _style = PanelShowStyle.Nomal) where T : UnityEngine.MonoBehaviour, IUIPanel
    {
        // The snapshot is taken before the open, so it holds the layout to return to: with A
        // active and B hidden, it records A=true and B=false. A B never registered is absent from
        // the snapshot, and a later revert leaves it untouched.
        this.PushState();
        GameGlobalData.last_UIname = typeof(T).ToString();
        return BeginShowPanel<T>(true, _style);
    }

   

    public void CloseUI<T>(PanelShowStyle _style = PanelShowStyle.Nomal) where T : UnityEngine.MonoBehaviour, IUIPanel
    {
        BeginShowPanel<T>(false, _style);
    }

    /// <summary>
    /// 关闭一个界面：回到上个状态
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public void CloseUIPopState<T>(PanelShowStyle _style = PanelShowStyle.Nomal) where T : UnityEngine.MonoBehaviour, IUIPanel
    {
        // Reverting after the close means the snapshot's active flags are applied last and
        // override whatever the close left active.
        BeginShowPanel<T>(false, _style);
        this.RevertState();
    }
    /// <summary>
    /// 关闭所有UI
    /// </summary>
    public void CloseAllUI()
    {
        // The exemptions compare the component's ToString, which Unity formats as "object name
        // (component type)", so both the object name and the type must match.
        foreach (DictionaryEntry de in m_table)
        {
            IUIPanel temp = de.Value as IUIPanel;
            if (temp != null &&
                !temp.ToString().Equals("UIMain (UIMain)") &&
                !temp.ToString().Equals("UIMessage (UIMessage)") &&
                !temp.ToString().Equals("UILoading (UILoading)") &&
                !temp.ToString().Equals("UIGuide (UIGuide)") &&
                !temp.ToString().Equals("MarqueeOther (UIMarqueeOther)") &&
                !temp.ToString().Equals("Marquee (UIMarquee)") &&
                !temp.ToString().Equals("UIFairyland (UIcopyFairyland)") &&
                !temp.ToString().Equals("UICopyInterFace (UICopyInfoFace)") &&
                !temp.ToString().Equals("UIGuide (UIGuide)") &&
                !temp.ToString().Equals("Loading (UILoading)") &&
                !temp.ToString().Equals("FightingChange (UIFightingChange)") &&
                !temp.ToString().Equals("UIOfflineReward (UIOfflineReward)") &&
                !temp.ToString().Equals("UIPurgatorySuccess (UIPurgatorySuccess)") &&
                !temp.ToString().Equals("UIPurgatoryFail (UIPurgatoryFail)") &&
                !temp.ToString().Equals("UIEquipmentTips (UIEquipmentTips)")
                )
            {
                // Only active panels get Hide, deactivation and the money event, but every
                // non-exempt shielding panel sets NeedCheck whether active or not.
                if (temp.GetGameObject().activeSelf)
                {
                    temp.Hide();
                    temp.GetGameObject().SetActive(false);
                    if (temp.NeedProperty())
                    {
                        UIEventManager.instance.OnEvent<bool, IUIPanel>(UIEventEnum.OpenMainPalyerMoney, false, temp);
                    }
                }
                if (temp.IsShield())
                {
                    if (!ClickCheck.instance.NeedCheck)
                        ClickCheck.instance.NeedCheck = true;
                }
            }
        }
        //关闭所有之后清除关系
        m_relevanStack.Clear();
        // Panels hidden above skip the show methods, so no return target is reopened; clearing the
        // links before this stops stale restores on later closes.
        UIRootInstrance.instance.ShowBg(false);
    }


    /// <summary>
    /// 删除界面
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public void DelUI<T>() where T : UnityEngine.MonoBehaviour, IUIPanel
    {
        string strPanelType = typeof(T).ToString();
        if (m_table.ContainsKey(strPanelType))
        {
            UnityEngine.MonoBehaviour t = m_table[strPanelType] as MonoBehaviour;
            // Unity's bool test on a component is false once it has been destroyed, so a dead
            // panel only loses its registry entry.
            if (t)
            {
                // Destroy is deferred to the end of the frame, so the object still exists for the
                // rest of this call.
                GameObject.Destroy(t.gameObject);
            }
            m_table.Remove(strPanelType);
            Resources.UnloadUnusedAssets();
        }

    }

    /// <summary>
    /// 删除所有界面
    /// </summary>
    public void DelAllUI()
    {
        foreach (DictionaryEntry de in m_table)
        {
            UnityEngine.MonoBehaviour t = de.Value as MonoBehaviour;
            if (t)
            {
                GameObject.Destroy(t.gameObject);
            }
        }
        // The table is cleared after the loop because a Hashtable cannot be changed while it is
        // being enumerated.
        m_table.Clear();
        Resources.UnloadUnusedAssets();
    }

    public void DelAllUIExcept<T>()
       where T : UnityEngine.MonoBehaviour, IUIPanel
    {
        // Keys are compared with the type's short Name, and the kept panel is re-added under that
        // same key once the table has been cleared.
        string strPanelType = typeof(T).Name;
        UnityEngine.MonoBehaviour sender = null;
        foreach (DictionaryEntry de in m_table)
        {
            if (strPanelType.Equals(de.Key))
            {
                sender = de.Value as UnityEngine.MonoBehaviour;
            }
            else
            {
                UnityEngine.MonoBehaviour t = de.Value as MonoBehaviour;
                if (t)
                {
                    GameObject.Destroy(t.gameObject);
                }
            }
        }
        // Clearing and re-adding replaces removing entries one by one inside the enumeration.
        m_table.Clear();

        if (sender != null)
        {
            m_table.Add(strPanelType, sender);
        }
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// 检索界面，没有返回空
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public T GetUI<T>() where T : UnityEngine.MonoBehaviour, IUIPanel
    {

        string panelType = typeof(T).ToString();
        // Returns null for a panel that was never opened or has been deleted.
        if (!m_table.ContainsKey(panelType))
        {
            return default(T);
        }

        // The as cast also gives null if the stored value is not a T.
        return m_table[panelType] as T;
    }


    public void OpenUIByName(string panelName)
    {
        Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();
        object oo = assem.CreateInstance(panelName);
    }
    #region 私有方法

    private T BeginShowPanel<T>(bool Isopen, PanelShowStyle _style = PanelShowStyle.Nomal) where T : UnityEngine.MonoBehaviour, IUIPanel
    {
        string panelType = typeof(T).ToString();

        // The Hashtable indexer returns null for a missing key, so this lookup before the
        // ContainsKey test is harmless.
        IUIPanel sender = m_table[panelType] as IUIPanel;
        GameObject _senderObj = null;
        if (m_table.ContainsKey(panelType))
        {
            if (sender != null)
                _senderObj = sender.GetGameObject();
        }
        else
        {
            // Only the first open of a type creates and registers it; later opens and closes reuse
            // the stored instance.
            T asset = UnityCommon.GameUnitCreater.CreateGameUnit<T>();
            m_table.Add(panelType, asset);

            //打开界面
            sender = asset as IUIPanel;
            _senderObj = asset.gameObject;
        }
        // For a shielding panel, opening passes false to ShieldAllUI and clears NeedCheck, and
        // closing passes true and sets it.
        if (sender.IsShield())
        {
            UIRootInstrance.instance.ShieldAllUI(!Isopen);
            ClickCheck.instance.NeedCheck = !Isopen;
        }
        //屏蔽世界中 玩家信息的显示
        if (sender.NeedProperty())
        {
            // ShieldUIByNeed gets true on both open and close; only the event carries the open or
            // close flag.
            UIRootInstrance.instance.ShieldUIByNeed(true);
            UIEventManager.instance.OnEvent<bool, IUIPanel>(UIEventEnum.OpenMainPalyerMoney, Isopen, sender);
        }
        // Up and Down pass IsTop true and false; Left and Right pass IsRight false and true. An
        // unlisted style neither shows nor hides the panel.
        switch (_style)
        {
            case PanelShowStyle.Nomal:
                this.ShowNormal(sender, _senderObj, Isopen);
                break;
            case PanelShowStyle.CenterScaleBigNomal:
                this.ShowCenterScaleBigNomal(sender, _senderObj, Isopen);
                break;
            case PanelShowStyle.UpToSlide:
                this.ShowTopDownToSlide(sender, _senderObj, true, Isopen);
                break;
            case PanelShowStyle.DownToSlide:
                this.ShowTopDownToSlide(sender, _senderObj, false, Isopen);
                break;
            case PanelShowStyle.LeftToSlide:
                this.ShowLeftRigthToSlide(sender, _senderObj, false, Isopen);
                break;
            case PanelShowStyle.RightToSlide:
                this.ShowLeftRigthToSlide(sender, _senderObj, true, Isopen);
                break;
            default:
                break;
        }
        // Returns the same instance cast back to T, so callers can use it right after opening.
        IUIPanel uis = sender as IUIPanel;
        return uis as T;
    }

    /// <summary>
    /// This works like the generic version, but it creates panels by name, returns null when
    /// creation fails, and adjusts the object's layer.
    /// </summary>
    private IUIPanel BeginShowPanel(string panleName, bool Isopen, PanelShowStyle _style = PanelShowStyle.Nomal)
    {
        string panelType = panleName;

        IUIPanel sender = m_table[panelType] as IUIPanel;
        GameObject _senderObj = null;
        if (m_table.ContainsKey(panelType))
        {
            if (sender != null)
                _senderObj = sender.GetGameObject();
        }
        else
        {

            UnityEngine.Component asset = UnityCommon.GameUnitCreater.CreateGameUnit(panleName);
            if (asset == null)
            {
                return null;
            }
            m_table.Add(panelType, asset);

            //打开界面
            sender = asset as IUIPanel;
            _senderObj = asset.gameObject;
        }
        // Layer 13 is set only on open and only while withNpcLayer is set on the root.
        if (UIRootInstrance.instance.withNpcLayer)
        {
            if (Isopen)
            {
                _senderObj.layer = 13;
            }
        }

        // Every close sets layer 5, whatever the root flag is.
        if (!Isopen)
            _senderObj.layer = 5;

        if (sender.IsShield())
        {
            UIRootInstrance.instance.ShieldAllUI(!Isopen);
            ClickCheck.instance.NeedCheck = !Isopen;
        }
        //屏蔽世界中 玩家信息的显示
        if (sender.NeedProperty())
        {
            UIRootInstrance.instance.ShieldUIByNeed(true);
            UIEventManager.instance.OnEvent<bool, IUIPanel>(UIEventEnum.OpenMainPalyerMoney, Isopen, sender);
        }
        switch (_style)
        {
            case PanelShowStyle.Nomal:
                this.ShowNormal(sender, _senderObj, Isopen);
                break;
            case PanelShowStyle.CenterScaleBigNomal:
                this.ShowCenterScaleBigNomal(sender, _senderObj, Isopen);
                break;
            case PanelShowStyle.DownToSlide:
                this.ShowTopDownToSlide(sender, _senderObj, false, Isopen);
                break;
            case PanelShowStyle.LeftToSlide:
                this.ShowLeftRigthToSlide(sender, _senderObj, false, Isopen);
                break;
            case PanelShowStyle.RightToSlide:
                this.ShowLeftRigthToSlide(sender, _senderObj, true, Isopen);
                break;
            case PanelShowStyle.UpToSlide:
                this.ShowTopDownToSlide(sender, _senderObj, true, Isopen);
                break;
            default:
                break;
        }
        return sender;
    }

    //检测应当恢复那些界面
    private void CheakRecaver(IUIPanel _sender)
    {

        // Acts only when the closed panel has a registered return target.
        if (m_relevanStack.Count > 0 && m_relevanStack.ContainsKey((IUIPanel)_sender))
        {
            IUIPanel ui = m_relevanStack[_sender];
            // The restored panel gets the same shielding and money-bar handling as one opened
            // through BeginShowPanel.
            if (ui.IsShield())
            {
                UIRootInstrance.instance.ShieldAllUI(false);
                ClickCheck.instance.NeedCheck = false;
            }
            if (ui.NeedProperty())
            {
                UIRootInstrance.instance.ShieldUIByNeed(true);
                UIEventManager.instance.OnEvent<bool, IUIPanel>(UIEventEnum.OpenMainPalyerMoney, true, ui);
            }
            // Panels on this list come back with the scale-in animation and a BottomBtns event;
            // any other panel is shown and activated directly.
            if (ui.ToString().Equals("UIMainCharacter (UIMainCharacter)") ||
                ui.ToString().Equals("UISkill (UISkill)") ||
                ui.ToString().Equals("UIForge (UIForge)") ||
                ui.ToString().Equals("UIAuctionHouse (UIAuctionHouse)") ||
                ui.ToString().Equals("UIWing (UIWing)") ||
                ui.ToString().Equals("UISocial (UISocial)") ||
                ui.ToString().Equals("UIGuild (UIGuild)") ||
                ui.ToString().Equals("UICamp (UICamp)")
                )
            {
                ShowCenterScaleBigNomal(ui, ui.GetGameObject(), true);
                UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, true, null);
            }
            else
            {
                ui.Show();
                ui.GetGameObject().SetActive(true);
            }


            // Removing the link means each registration restores once, and a second call for the
            // same close does nothing.
            m_relevanStack.Remove(_sender);
        }
    }

    /// <summary>
    /// 界面的展示:正常展示,
    /// </summary>
    /// <param name="sender">展示对象</param>
    /// <param name="_senderObj">展示对象的GameObject</param>
    /// <param name="isopen">控制打开或关闭</param>
    protected void ShowNormal(IUIPanel _sender, GameObject _senderObj, bool isopen)
    {
        // Activating before Show lets the panel's Show run on an active object.
        if (isopen)
        {
            _senderObj.SetActive(true);
            _sender.Show();
        }
        else
        {
            _senderObj.SetActive(false);
            _sender.Hide();
            // The return target is reopened only after this panel has been hidden.
            this.CheakRecaver(_sender);
        }
        
        
    }

    /// <summary>
    /// 界面的展示:中心缩放档
    /// </summary>
    /// <param name="sender">展示对象</param>
    /// <param name="_senderObj">展示对象的GameObject</param>
    /// <param name="isopen">控制打开或关闭</param>
    protected void ShowCenterScaleBigNomal(IUIPanel _sender, GameObject _senderObj, bool isopen)
    {
        // The tween component is reused if present and added only once.
        TweenScale _UIPanelTween = _senderObj.GetComponent<TweenScale>();
        if (_UIPanelTween == null)
        {
            _UIPanelTween = _senderObj.AddComponent<TweenScale>();
        }
        _UIPanelTween.enabled = true;
        // Reset runs before from and to are set, and the tween then plays forward from the newly
        // assigned start.
        _UIPanelTween.ResetToBeginning();
        if (isopen)
        {
            _senderObj.SetActive(true);
            // Opening scales from 0 to 1 over 0.6 seconds with ease-in-out.
            _UIPanelTween.from = Vector3.zero;
            _UIPanelTween.to = Vector3.one;
            _sender.Show();
        }
        else
        {
            // The object is deactivated right away when closing, so the tween never runs to its
            // finish callback; the return target is restored here instead.
            _senderObj.SetActive(false);
            _UIPanelTween.to = Vector3.zero;
            _UIPanelTween.from = Vector3.one;
            _sender.Hide();
            this.CheakRecaver(_sender);
        }
        _UIPanelTween.duration = 0.6f;
        _UIPanelTween.method = UITweener.Method.EaseInOut;
        _UIPanelTween.SetOnFinished(() =>
        {

            // On open, the finish callback only makes sure the object is still active.
            if (isopen)
            {
                _senderObj.SetActive(true);
            }
            else
            {
                // CheakRecaver has already removed the link on the close path, so this call finds
                // nothing to restore.
                this.CheakRecaver(_sender);
                _senderObj.SetActive(false);
            }
        });
        _UIPanelTween.Play(true);
    }
    /// <summary>
    /// 界面的展示:左右展现
    /// </summary>
    /// <param name="sender">展示对象</param>
    /// <param name="_senderObj">展示对象的GameObject</param>
    /// <param name="IsRight">是否左右反向</param>
    /// <param name="isopen">控制打开或关闭</param>
    protected void ShowLeftRigthToSlide(IUIPanel _sender, GameObject _senderObj, bool IsRight, bool isopen)
    {
        // Left/right and top/down slides share one TweenPosition component on the object.
        TweenPosition _UIPanelTween = _senderObj.GetComponent<TweenPosition>();
        if (_UIPanelTween == null)
        {
            _UIPanelTween = _senderObj.AddComponent<TweenPosition>();
        }
        // IsRight true starts the panel at x=1920, and false starts it at x=-1920; the rest
        // position is always the origin.
        _UIPanelTween.from = IsRight ? new Vector3(1920, 0, 0) : new Vector3(-1920, 0, 0);
        _UIPanelTween.to = Vector3.zero;
        _UIPanelTween.duration = 0.5f;
        _UIPanelTween.method = UITweener.Method.EaseInOut;
        // Show and Hide wait for the tween to finish, so Show runs after the panel has slid into
        // place.
        _UIPanelTween.SetOnFinished(() =>
        {

            if (isopen)
            {
                _sender.Show();
            }
            else
            {
                _sender.Hide();
                this.CheakRecaver(_sender);
            }
        });

        // The object is activated in both directions so the tween can run. After a close it stays
        // active at the offset, and only Hide is called.
        NGUITools.SetActive(_senderObj, true);
        // Play(true) runs from offset to origin. Play(false) runs in reverse, from origin back to
        // the offset.
        _UIPanelTween.Play(isopen);
    }
    /// <summary>
    /// 界面的展示：上下伸展
    /// </summary>
    /// <param name="sender">展示对象</param>
    /// <param name="_senderObj">展示对象的GameObject</param>
    /// <param name="IsTop">是否上下反向</param>
    /// <param name="isopen">控制打开或关闭</param>
    protected void ShowTopDownToSlide(IUIPanel _sender, GameObject _senderObj, bool IsTop, bool isopen)
    {
        TweenPosition _UIPanelTween = _senderObj.GetComponent<TweenPosition>();
        if (_UIPanelTween == null)
        {
            _UIPanelTween = _senderObj.AddComponent<TweenPosition>();
        }

        // IsTop true starts the panel at y=1080, and false starts it at y=-1080.
        _UIPanelTween.from = IsTop ? new Vector3(0, 1080, 0) : new Vector3(0, -1080, 0);
        _UIPanelTween.to = Vector3.zero;
        _UIPanelTween.duration = 0.5f;
        _UIPanelTween.method = UITweener.Method.EaseInOut;
        _UIPanelTween.SetOnFinished(() =>
        {
            if (isopen)
            {
                _sender.Show();
            }
            else
            {
                _sender.Hide();
                this.CheakRecaver(_sender);
            }
        });

        NGUITools.SetActive(_senderObj, true);
        _UIPanelTween.Play(isopen);
    }


    #endregion
    public T Open<T>(PanelShowStyle _style = PanelShowStyle.Nomal) where T : UnityEngine.MonoBehaviour, IUIPanel
    {
        return default(T);
    }

    public T Open<T, U>(bool isActiveRoot, bool isSetting = true, PanelShowStyle _style = PanelShowStyle.Nomal) where T : UnityEngine.MonoBehaviour, IUIPanel where U : UnityEngine.MonoBehaviour, IUIPanel
    {
        // Forwards to OpenUI<T> with the given style.
        return OpenUI<T>(_style);
    }

    public void Close<T>(PanelShowStyle _style = PanelShowStyle.Nomal) where T : UnityEngine.MonoBehaviour, IUIPanel
    {
        // Forwards to CloseUI<T> with the given style.
        this.CloseUI<T>(_style);
    }


    /// <summary>
    /// UI 展示状态，供回退使用
    /// </summary>
    private class UIShowState
    {
        //保存那些界面正在显示

        private Dictionary<string, bool> m_panelShowState;

        //这个UI显示时影响到UIRoot 下的物体UI
        private Dictionary<GameObject, /*是否激活*/bool> m_rootShowState;


        /// <summary>
        /// The root state stays null until AddRootState is called.
        /// </summary>
        public UIShowState()
        {
            m_panelShowState = new Dictionary<string, bool>();
            m_rootShowState = null;
        }

        /// <summary>
        /// Recording the same panel name twice keeps the last value.
        /// </summary>
        public void AddPanelState(string name, bool b)
        {

            if (m_panelShowState.ContainsKey(name))
            {
                m_panelShowState[name] = b;
            }
            else
            {
                m_panelShowState.Add(name, b);
            }
        }

        public void AddRootState(Dictionary<GameObject, bool> state)
        {
            // Keeps the dictionary reference it is given.
            m_rootShowState = state;
        }

        public Dictionary<string, bool> GetPanel()
        {
            return m_panelShowState;
        }

        public Dictionary<GameObject, bool> GetRoot()
        {
            return m_rootShowState;
        }
    }

    /// <summary>
    /// 已保存的界面状态数量
    /// </summary>
    /// <returns></returns>
    public int GetStateLength()
    {
        // Shows how many PushState snapshots are waiting to be reverted.
        return m_stateStack.Count;
    }
    /// <summary>
    /// 保存界面状态
    /// </summary>
    public void PushState()
    {
        // Records each registered panel's own activeSelf flag, not its active state in the
        // hierarchy.
        UIShowState t = new UIShowState();
        foreach (DictionaryEntry de in m_table)
        {
            string index = de.Key as string;
            IUIPanel ui = m_table[index] as IUIPanel;
            GameObject go = ui.GetGameObject();

            bool b = go.activeSelf;

            t.AddPanelState(index, b);
        }

        // Root state is read through the singleton's GetInstance and stored with the snapshot.
        Dictionary<GameObject, bool> rootShowState = MonoSingleInstanceDontDestroy<UIRootInstrance>.GetInstance().GetState();
        t.AddRootState(rootShowState);

        // The newest snapshot is on top, so nested pushes revert in reverse order.
        m_stateStack.Push(t);
    }

    /// <summary>
    /// 回滚状态
    /// </summary>
    public void RevertState()
    {
        // With no snapshot to restore, the call does nothing.
        if (m_stateStack.Count == 0)
        {
            return;
        }
        UIShowState t = m_stateStack.Pop();

        Dictionary<string, bool> temp = t.GetPanel();

        foreach (KeyValuePair<string, bool> kv in temp)
        {
            // Panels deleted since the push are skipped, and panels created after the push are
            // left as they are.
            if (m_table.ContainsKey(kv.Key))
            {
                IUIPanel ui = m_table[kv.Key] as IUIPanel;
                GameObject go = ui.GetGameObject();

                // Only the active flag is restored; Show, Hide, shielding and events are not run.
                go.SetActive(kv.Value);
            }
        }

        // The root objects are restored last, from the popped snapshot.
        UIRootInstrance.instance.SetState(t.GetRoot());
    }

    /// <summary>
    /// 清空界面状态表
    /// </summary>
    public void ClearState()
    {
        // After this, RevertState does nothing until the next PushState.
        m_stateStack.Clear();
    }
}
