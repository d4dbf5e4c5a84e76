/*
 * Runs the bottom-right skill panel: Refresh binds each slot widget to the player's skill-slot
 * data through a shared cooldown cache, and the UI events drive cooldown starts, early cooldown
 * ends, shader masks and refreshes. Clicks are turned into zero-based SkillButton events unless
 * scene events have locked control. OnClickChange rotates the panel in 12-degree steps through
 * InvokeRepeating, and skillCanTween keeps two rotations from overlapping.
 */
using SingleInstance;
using System.Collections.Generic;
using UnityEngine;

public class SkillButton : MonoBehaviour
{
    #region var
    private const int SKILLCOUNT = 6;
    /// <summary>
    /// Slot widgets; list index i matches slot i in the player's slot array and the index carried
    /// by the skill events.
    /// </summary>
    [SerializeField]
    private List<SkillItem> m_skills;

    [SerializeField]
    private TweenRotation m_rota;

    [SerializeField]
    private GameObject m_center;

    [SerializeField]
    private float m_Radius = 288f;

    [SerializeField]
    private float m_Radian = 350f;

    private Vector3 vec = Vector3.zero;

    private Vector3 vecc = new Vector3(0, 0, 120);

    public float maxAngle = -172;

    public float minAngle = 0;

    #endregion
    #region life_func
    /// <summary>
    /// Applies the icon masks before Start, so the first Refresh already shows them; the
    /// Skill_Shader event re-applies them.
    /// </summary>
    private void Awake()
    {
        SetShader();
    }

    private TimeTask timetask;
    
	void Start () 
    {
        MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(gameObject, UIAnchorEnum.BottomRight);

        // Each subscription here has a matching removal in OnDestroy.
        SingleInstance<UIEventManager>.instance.AddEvent<int, float>(UIEventEnum.SkillUse, SkillUseHandler);
        SingleInstance<UIEventManager>.instance.AddEvent<int[]>(UIEventEnum.SkillSlotData, OnSelete);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Skill_Shader, SetShader);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Skill_Clean_Button, Refresh);
        // Routed to the two-argument SkillDrag, whose body is empty.
        SingleInstance<UIEventManager>.instance.AddEvent<GameObject, Vector2>(UIEventEnum.SkillDratStay, SkillDrag);
        SingleInstance<UIEventManager>.instance.AddEvent< int>(UIEventEnum.SkillCDToOver, SkillCDToOver);
        
        SingleInstance<Scene.SceneEventManager>.instance.AddEvent(Scene.SceneEventEnum.StopSkillControl, StopControl);
        SingleInstance<Scene.SceneEventManager>.instance.AddEvent(Scene.SceneEventEnum.StartSkillControl, StartControl);

        m_skills.ForEach(x =>
        {
            // These resolve to the GameObject overloads, which have empty bodies, not to the
            // Vector2 drag methods below.
            UIEventListener.Get(x.gameObject).onDragStart += SkillDragStart;
            UIEventListener.Get(x.gameObject).onDrag += SkillDrag;
            UIEventListener.Get(x.gameObject).onDragEnd += SkillDragEnd;
        });
        // Fills the slots once the listeners are in place.
        Refresh();
	}

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<int, float>(UIEventEnum.SkillUse, SkillUseHandler);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Skill_Shader, SetShader);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int[]>(UIEventEnum.SkillSlotData, OnSelete);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Skill_Clean_Button, Refresh);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.SkillCDToOver, SkillCDToOver);
        
        SingleInstance<UIEventManager>.instance.RemoveEvent<GameObject, Vector2>(UIEventEnum.SkillDratStay, SkillDrag);
        SingleInstance<Scene.SceneEventManager>.instance.RemoveEvent(Scene.SceneEventEnum.StopSkillControl, StopControl);
        SingleInstance<Scene.SceneEventManager>.instance.RemoveEvent(Scene.SceneEventEnum.StartSkillControl, StartControl);
    }

    void Update()
    {
    }

    private bool m_bSlotOff;

    /// <summary>
    /// True between the StopSkillControl and StartSkillControl scene events; while set, every click
    /// handler returns early.
    /// </summary>
    private bool m_bControl;

    private void StopControl()
    {
        m_bControl = true;
    }

    private void StartControl()
    {
        m_bControl = false;
    }

    #endregion
    #region Function
    #region click
    /// <summary>
    /// Each OnClickSkillN sends index N - 1 on SkillButton unless control is locked; only the UI
    /// wiring decides which of the ten handlers are used.
    /// </summary>
    public void OnClickSkill1(GameObject sender)
    {
        if (m_bControl)
        {
            return;
        }
        SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.SkillButton, 0);
    }

    public void OnClickSkill2(GameObject sender)
    {
        if (m_bControl)
        {
            return;
        }
        SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.SkillButton, 1);
    }

    public void OnClickSkill3(GameObject sender)
    {
        if (m_bControl)
        {
            return;
        }
        SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.SkillButton, 2);
    }

    public void OnClickSkill4(GameObject sender)
    {
        if (m_bControl)
        {
            return;
        }
        SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.SkillButton, 3);
    }

    public void OnClickSkill5(GameObject sender)
    {
        if (m_bControl)
        {
            return;
        }
        SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.SkillButton, 4);
    }

    public void OnClickSkill6(GameObject sender)
    {
        if (m_bControl)
        {
            return;
        }
        SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.SkillButton, 5);
    }
    public void OnClickSkill7(GameObject sender)
    {
        if (m_bControl)
        {
            return;
        }
        SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.SkillButton, 6);
    }
    public void OnClickSkill8(GameObject sender)
    {
        if (m_bControl)
        {
            return;
        }
        SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.SkillButton, 7);
    }
    public void OnClickSkill9(GameObject sender)
    {
        if (m_bControl)
        {
            return;
        }
        SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.SkillButton, 8);
    }
    public void OnClickSkill10(GameObject sender)
    {
        if (m_bControl)
        {
            return;
        }
        SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.SkillButton, 9);
    }
    #endregion

    #region change
    /// <summary>
    /// Starts a rotation only when none is running: leftorright true runs SkillPanelDragTwo (adds
    /// 12 degrees per tick), false runs SkillPanelDrag (subtracts 12), first after 0.1 s and then
    /// every 0.05 s.
    /// </summary>
    public void OnClickChange()
    {
        if (skillCanTween)
        {
            if (leftorright)
            {
                skillCanTween = false;
                // InvokeRepeating and CancelInvoke name the methods by string, so renaming them
                // breaks the rotation without a compile error.
                InvokeRepeating("SkillPanelDragTwo", 0.1f, 0.05f);
            }
            else
            {
                skillCanTween = false;
                InvokeRepeating("SkillPanelDrag", 0.1f, 0.05f);
            }
        }
    }

    /// <summary>
    /// The payload is ignored; Refresh rereads the slot data from the player data.
    /// </summary>
    private void OnSelete(int[] index)
    {
        Refresh();
    }

    /// <summary>
    /// 技能使用修改cd显示
    /// </summary>
    /// <param name="index"></param>
    /// <param name="cd"></param>
    private void SkillUseHandler(int index, float cd)
    {
        // The lookup happens before the loop, so index must be a valid slot index.
        float _cdtmp = m_skills[index].LocalCool.m_animationCD;

        //更新此技能CD
        for (int i = 0; i < m_skills.Count; i++)
        {
            if (i.Equals(index))
            {
                m_skills[i].BeginUseCoolDown(cd);
            }
        }
    }

    private void SkillCDToOver(int _index)
    {
        // An index outside the widget list is ignored.
        if (m_skills.Count > _index && _index >= 0)
        {
            m_skills[_index].SetCDToOver();
        }
    }

    private void SkillDragStart(GameObject go) { }

    private void SkillDrag(GameObject go, Vector2 delta) { }

    private void SkillDragEnd(GameObject go) { }

    /// <summary>
    /// 刷新技能信息
    /// </summary>
    private void Refresh()
    {
        int[] slots = SingleInstance<GameGlobalData>.instance.playerData.m_skill.slot;

        // Only as many slots as both lists share are updated; for example, six widgets and four
        // slot entries update four, and the other two keep their old data.
        int curCount = m_skills.Count <= slots.Length ? m_skills.Count : slots.Length;
        for (int i = 0; i < curCount; i++)
        {
            // A zero entry marks an empty slot: it is cleared and shows the unlock text of the
            // active skill at the same position, so GetActivelyList needs at least i + 1 entries.
            if (slots[i].Equals(0))
            {
                m_skills[i].SetData(null);
                m_skills[i].SetUnLockInfo(new CoolLocal(SingleInstance<MainCharacterSkills>.Instance.GetActivelyList[i].GetInfo().m_id, 0).GetSkiillUnLockText);
                continue;
            }
            else
            {
                // Reusing the shared entry for this skill ID keeps its cooldown state across
                // refreshes; a missing entry is created and added to the cache.
                CoolLocal c = SingleInstance<Helpers>.instance.coolLocal.Find(x => x.LocalSkillID.Equals(slots[i]));

                if (c != null)
                {
                    m_skills[i].SetData(c);
                }
                else
                {
                    CoolLocal _c = new CoolLocal(slots[i], 0);
                    m_skills[i].SetData(_c);
                    SingleInstance<Helpers>.instance.coolLocal.Add(_c);
                }
            }
        }
    }

    private void SetShader()
    {
        for (int i = 0; i < m_skills.Count; i++)
        {
            // Every icon must carry a SkillMask component.
            m_skills[i].m_icon.GetComponent<SkillMask>().Set();
        }
    }
    #endregion
    #endregion
    #region Drag Skill
    private void SkillDragStart(Vector2 pos)
    {
        // Integer arithmetic sets the zone; for example, at 1920 x 1080 a start point needs x
        // above 1440 and y below 720.
        int width = Screen.width;
        int height = Screen.height;
        if (pos.x > width * 3 / 4 && pos.y < height * 2 / 3)
            startPos = pos;
    }

    private void SkillDragStay(Vector2 pos)
    {
        int width = Screen.width;
        int height = Screen.height;
        if (pos.x > width * 3 / 4 && pos.y < height * 2 / 3)
        {
            stayPos = pos;
            // A move up and to the right by more than 100 pixels picks the SkillPanelDrag
            // direction, and a move down and to the left by less than 100 pixels picks the other.
            if (stayPos.x > startPos.x && stayPos.y > startPos.y && Vector2.Distance(startPos, stayPos) > 100.0f)
            {
                leftorright = false;
                if (skillCanTween)
                {
                    OnClickChange();
                }
            }
            else if (stayPos.x < startPos.x && stayPos.y < startPos.y && Vector2.Distance(startPos, stayPos) < 100.0f)
            {
                leftorright = true;
                if (skillCanTween)
                {
                    OnClickChange();
                }
            }
        }
    }

    private float angle;

    private Vector2 startPos;

    private Vector2 stayPos;

    /// <summary>
    /// Picks the rotation direction used by OnClickChange.
    /// </summary>
    private bool leftorright;

    /// <summary>
    /// Each tick turns the panel 12 degrees back on z; once time reaches 0.5, which is about ten
    /// ticks or roughly 120 degrees, it cancels itself, resets time and allows the next rotation.
    /// </summary>
    private void SkillPanelDrag()
    {
        time += 0.05f;
        m_rota.transform.localRotation = Quaternion.Euler(m_rota.transform.localRotation.eulerAngles - new Vector3(0, 0, 12));
        if (time >= 0.5f)
        {
            time = 0.0f;
            CancelInvoke("SkillPanelDrag");
            skillCanTween = true;
        }
    }

    /// <summary>
    /// Same as SkillPanelDrag but turns the panel forward by 12 degrees per tick.
    /// </summary>
    private void SkillPanelDragTwo()
    {
        time += 0.05f;
        m_rota.transform.localRotation = Quaternion.Euler(m_rota.transform.localRotation.eulerAngles + new Vector3(0, 0, 12));
        if (time >= 0.5f)
        {
            time = 0.0f;
            CancelInvoke("SkillPanelDragTwo");
            skillCanTween = true;
        }
    }

    /// <summary>
    /// Tick accumulator shared by both rotation methods; the skillCanTween gate lets only one of
    /// them run at a time.
    /// </summary>
    private float time;
    private bool skillCanTween = true;
    #endregion

    [ContextMenu("Exe")]
    public void MathPos()
    {
    }
}
