/*
 * Keeps the worship window's labels and buttons in step with the WorshipSystemManager singleton,
 * which holds every number shown. Awake subscribes Refresh to the show event and to each kind's
 * success event, and PlayFlower and PlayRottenEgg to the flower and egg events; OnDestroy removes
 * the same pairs. Start writes the fixed texts, binds each button to send its worship kind, then
 * draws once. A flower or egg event posts a message through NewMessage and spawns an effect object
 * under m_effectRoot.
 */
using UnityEngine;

/// <summary>
/// Content of the worship window (UIWorshipSystem's view): its title and rule, the lord's name and
/// the flowers and rotten eggs the lord got, a button for each worship kind with its count left
/// today (pressed only while some are left) that sends the worship, and the flower or egg message
/// and effect when the server accepts one.
/// </summary>
public class WorshipPanel : MonoBehaviour
{
    [SerializeField]
    private UILabel m_title;
    [SerializeField]
    private UILabel m_rule;
    [SerializeField]
    private UILabel m_hostName;
    [SerializeField]
    private UILabel m_flower;
    [SerializeField]
    private UILabel m_rottenEgg;
    /// <summary>
    /// The buttons and their count labels, in Worship_Type order.
    /// </summary>
    [SerializeField]
    private UIButton[] m_buttons;
    [SerializeField]
    private UILabel[] m_surplus;
    [SerializeField]
    private Transform m_effectRoot;
    [SerializeField]
    private string m_flowerEffect;
    [SerializeField]
    private string m_rottenEggEffect;

    /// <summary>
    /// Each AddEvent here has a matching RemoveEvent in OnDestroy with the same handler, so a new
    /// subscription needs its removal added there too.
    /// </summary>
    private void Awake()
    {
        UIEventManager.instance.AddEvent(UIEventEnum.WorshipShow, Refresh);
        UIEventManager.instance.AddEvent(UIEventEnum.WorshipFlowerSuccess, Refresh);
        UIEventManager.instance.AddEvent(UIEventEnum.WorshipRottenEggSuccess, Refresh);
        UIEventManager.instance.AddEvent(UIEventEnum.WorshipCoinSuccess, Refresh);
        UIEventManager.instance.AddEvent(UIEventEnum.WorshipGoldSuccess, Refresh);
        UIEventManager.instance.AddEvent(UIEventEnum.WorshipFlower, PlayFlower);
        UIEventManager.instance.AddEvent(UIEventEnum.WorshipRottenEgg, PlayRottenEgg);
    }

    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.WorshipShow, Refresh);
        UIEventManager.instance.RemoveEvent(UIEventEnum.WorshipFlowerSuccess, Refresh);
        UIEventManager.instance.RemoveEvent(UIEventEnum.WorshipRottenEggSuccess, Refresh);
        UIEventManager.instance.RemoveEvent(UIEventEnum.WorshipCoinSuccess, Refresh);
        UIEventManager.instance.RemoveEvent(UIEventEnum.WorshipGoldSuccess, Refresh);
        UIEventManager.instance.RemoveEvent(UIEventEnum.WorshipFlower, PlayFlower);
        UIEventManager.instance.RemoveEvent(UIEventEnum.WorshipRottenEgg, PlayRottenEgg);
    }

    private void Start()
    {
        m_title.text = Helpers.Language(Define.ID_Worship_Title);
        m_rule.text = Helpers.Language(Define.ID_Worship_RuleContent);
        for (int i = 0; i < m_buttons.Length; i++)
        {
            // Button index i maps to Worship_Type i + 1: m_buttons[0] sends type 1. The
            // per-iteration local is captured because a captured i is shared by all iterations and
            // would end at m_buttons.Length.
            Worship_Type type = (Worship_Type)(i + 1);
            UIEventListener.Get(m_buttons[i].gameObject).onClick = go => WorshipSystemManager.instance.Worship(type);
        }
        // Draws the current manager data at once rather than waiting for a show or success event.
        Refresh();
    }

    public void Close()
    {
        UIManager.instance.CloseUI<UIWorshipSystem>();
    }

    private void Refresh()
    {
        WorshipSystemManager manager = WorshipSystemManager.instance;
        m_hostName.text = manager.hostName;
        m_flower.text = string.Format(Helpers.Language(Define.ID_Worship_Flower), manager.flower);
        m_rottenEgg.text = string.Format(Helpers.Language(Define.ID_Worship_RottenEgg), manager.rottenEgg);
        // Stops at the shorter array, so a mismatched inspector setup leaves the extra entries
        // untouched. Each button i needs a Worship_Type value i + 1 in the manager's table.
        for (int i = 0; i < m_buttons.Length && i < m_surplus.Length; i++)
        {
            int surplus = manager.GetWorshipData((Worship_Type)(i + 1)).surplus;
            m_surplus[i].text = string.Format(Helpers.Language(Define.ID_Worship_Surplus), surplus);
            // A kind with 0 left is greyed out; the manager stores 0 for any kind past the end of
            // the server's left_count list.
            m_buttons[i].isEnabled = surplus > 0;
        }
    }

    private void PlayFlower()
    {
        UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(Define.ID_Worship_Flower_Limit));
        PlayEffect(m_flowerEffect);
    }

    private void PlayRottenEgg()
    {
        UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(Define.ID_Worship_RottenEgg_Limit));
        PlayEffect(m_rottenEggEffect);
    }

    private void PlayEffect(string modelName)
    {
        // Each call adds a new object named after the effect. It takes the root's layer so it
        // renders with the rest of the window, and WorshipEffect receives the same name through
        // modelName.
        GameObject effect = new GameObject(modelName);
        effect.transform.parent = m_effectRoot;
        effect.layer = m_effectRoot.gameObject.layer;
        effect.AddComponent<WorshipEffect>().modelName = modelName;
    }
}
