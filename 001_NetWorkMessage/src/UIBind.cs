/*
 * Loads the "Bind" resource for one unit and connects the HUDHead inside it. Start begins loading,
 * and InitmeshOver later finds the head, fires BindHeadName with m_info so HUDHead.SetName runs,
 * positions the clone and then calls m_action. SetHUDName has to run before loading finishes,
 * because InitmeshOver reads m_info. Until then m_head is null and the forwarding methods do
 * nothing, except that an attack-color request is remembered in bf.
 */
using System;
using UnityEngine;
using Common.ResMgr;
using Common.Pool.Unity;
using UnityCommon.DebugTools;
using SingleInstance;

public class UIBind : GameUnitBase
{

    private const string Name = "Bind";

    /// <summary>
    /// Base height of the head above the unit; the character's m_nameoffset is added to it.
    /// </summary>
    private const float START_HIGHT = 2.3f;

    private Transform m_clone;
    private HUDHead m_head;
    private GameObject m_down;
    private GameCharacterInfo m_info;

    protected Action m_action;

    /// <summary>
    /// Set when ChangeNameColorByAttack arrives before the head exists; it is replayed after
    /// loading.
    /// </summary>
    bool bf = false;

    // Use this for initialization
    void Start()
    {
        name = Name;
        InitResource(Name, InitmeshOver);
    }


    private void OnDestroy()
    {
       
    }

    void InitmeshOver(bool isok)
    {
        if (isok)
        {
            try
            {
                m_clone = this.transform.FindChild("Bind(Clone)");
                m_clone.localScale = new Vector3(0.01f, 0.01f, 0.01f);
                m_head = m_clone.FindChild("Up/HUDHead").GetComponent<HUDHead>();

                m_down = m_clone.FindChild("Down").gameObject;

                // Register first, then fire right after; SetName unsubscribes itself, so only this
                // head handles the broadcast.
                SingleInstance<UIEventManager>.instance.AddEvent<string, GameCharacterInfo>(UIEventEnum.BindHeadName, m_head.SetName);

                // Replays the buffered attack flag, then clears it.
                if(bf)
                {
                    m_head.ChangeNameColorByAttack(bf);
                    bf = !bf;
                }
               

                SingleInstance<UIEventManager>.instance.OnEvent<string, GameCharacterInfo>(UIEventEnum.BindHeadName, m_info.m_name, m_info);

                this.transform.localPosition = new Vector3(0f ,START_HIGHT+ m_info.m_nameoffset , 0f);
                // Moves the "Down" part to this unit's parent at its origin, so it does not take
                // the raised position applied to this transform; it is rotated -90 degrees about
                // X.
                m_down.transform.parent = transform.parent.transform;
                m_down.transform.localPosition = Vector3.zero;
                m_down.transform.localRotation = Quaternion.Euler(new Vector3(-90, 0, 0));
            }
            catch (Exception e)
            {
                // Setup errors are only logged, and m_action below still runs.
                DebugHelper.LogError(DebugTypeEnum.Framework,
                    string.Format("UIBind init error: {0}", e.Message), true);
            }

            if(m_action != null)
            {
                m_action();
            }
        }
    }

    public void SetHUDName(GameCharacterInfo info)
    {
        m_info = info;
    }

    public void ShowHitNum(int num,bool IsMainCharacter)
    {
        if (m_head != null)
        {
            m_head.ShowHurt(num, IsMainCharacter);
        }
    }

    public void AddHp(int num)
    {
        if (m_head != null)
        {
            m_head.AddHp(num);
        }
    }

    /// <summary>
    /// 显示文字
    /// </summary>
    /// <param name="type">伤害类型</param>
    /// <param name="num">伤害值</param>
    public void ShowHitNum(int type, int num)
    {
        if (m_head != null)
        {
            m_head.ShowHurt((CommonEnum.Effect_Type)type, num);
        }
    }

    /// <summary>
    /// 根据P点值改变颜色
    /// </summary>
    public void ChangeNameColorByPkValue(GameCharacterInfo info)
    {
        if(m_head != null)
        {
            m_head.ChangeNameColorByPkValue(info);
        }
    }

    public void ChangeLeague(string n)
    {
        if (m_head != null)
        {
            m_head.SetFactionName(n);
        }
    }

    public void SetTeamerState(long teamerID, bool bShow)
    {
        if (m_head != null)
        {
            m_head.SetTeamerState(teamerID, bShow);
        }
    }

    public void SetCamp(int campId)
    {
        if (m_head != null)
        {
            m_head.SetCampState(campId);
        }
    }

    public void SetTitle(int _id)
    {
        if (m_head != null)
        {
            m_head.SetTitle(_id);
        }
    }

    public void ChangeNameColorByAttack(bool  b)
    {
        if (m_head != null)
        {
            m_head.ChangeNameColorByAttack(b);
        }
        else
        {
            // Remembered and applied in InitmeshOver, since the head is not loaded yet.
            bf = true;
        }
    }

    public void Clear()
    {
        if (m_head == null)
            return;

        m_head.ClearName();
        m_head.ClearHurt();
        m_down.SetActive(false);
    }

    /// <summary>
    /// Needs loading to be finished; m_down and m_head are set only in InitmeshOver.
    /// </summary>
    public void SetEnable(bool b)
    {
       
        m_down.SetActive(b); 
        m_head.gameObject.SetActive(b);
    }

    public void SetAction(Action action)
    {
        m_action = action;
    }

    public void SetState(CommonEnum.NPC_State_Type state)
    {
        if (m_head != null)
        {
            m_head.SetState(state);
        }
    }
}
