/*
 * One row of the world boss list. SetInfo binds a WorldBossInfo, writes the name and level, and
 * picks the kill or remind marker. A click raises Ref_WorldRight with the row's info for the
 * detail face, then Ref_WorldListBtn, which every row handles by styling itself unselected.
 * Ref_WorldListState re-syncs the markers.
 */
using UnityEngine;

public class UIWorldBossNode : MonoBehaviour 
{
    [SerializeField]
    private UILabel m_name;

    [SerializeField]
    private GameObject m_selete;

    [SerializeField]
    private GameObject m_kill;

    [SerializeField]
    private GameObject m_remind;

    private WorldBossInfo m_worldBossInfo;

    void Start()
    {
        UIEventListener.Get(gameObject).onClick = OnSelete;
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Ref_WorldListBtn,NoSelete);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Ref_WorldListState, SetState);
    }
    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Ref_WorldListBtn, NoSelete);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Ref_WorldListState, SetState);
    }

    public void SetInfo(WorldBossInfo info)
    {
        m_worldBossInfo = info;
        MonsterPropertyDef def = SingleInstance.SingleInstance<MonsterPropertyDefManager>.instance.GetDataByID(info.m_def.m_id);

        if (def != null)
        {
            m_name.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(info.m_def.m_name) + "(" + def.m_level.ToString() + SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950065) + ")";
        }
        else
        {
            m_name.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(info.m_def.m_name) + "(" + (info.m_def.m_id % 100).ToString() + SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950065) + ")";
        }
        m_kill.SetActive(!m_worldBossInfo.m_bAlive);
        m_remind.SetActive(m_worldBossInfo.m_bAlive);
    }

    /// <summary>
    /// Needs SetInfo to have run first, because m_worldBossInfo is read without a null check.
    /// </summary>
    private void SetState()
    {
        m_kill.SetActive(!m_worldBossInfo.m_bAlive);
        m_remind.SetActive(m_worldBossInfo.m_bAlive);
    }


    public void OnSelete(GameObject go)
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<WorldBossInfo>(UIEventEnum.Ref_WorldRight, m_worldBossInfo);
        // Ref_WorldListBtn resets every subscribed row, this one included, so the selected sprite
        // and label colour must be set after it.
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Ref_WorldListBtn);

        this.transform.GetComponent<UISprite>().spriteName = "1fra_hong1";
        if (this.transform.GetComponentInChildren<UILabel>())
        {
            this.transform.GetComponentInChildren<UILabel>().color = new Color(254f/255f, 218f/255f, 115f/255f,1f);
        }
    }

    private void NoSelete()
    {
        this.transform.GetComponent<UISprite>().spriteName = "1fra_hong2";
        if (this.transform.GetComponentInChildren<UILabel>())
        {
            // 0xD8 is 216, so the label turns grey at 216/255 on each channel.
            this.transform.GetComponentInChildren<UILabel>().color = new Color(0xD8/255.0f,0xD8/255.0f,0xD8/255.0f);
        }
    }
}


/// <summary>
/// Data for one boss. m_bAlive picks the markers and the status text, m_count gives the countdown
/// while the boss is dead, and m_line is shown and sent as the line ID when teleporting.
/// </summary>
public class WorldBossInfo
{
    public SystemTimeSpan m_count;
    public WorldBossDef m_def;
    public bool m_bAlive;
    public int m_line;
}
