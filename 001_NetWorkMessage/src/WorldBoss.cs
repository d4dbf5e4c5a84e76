/*
 * Wires up the world boss window. Init_WorldFace refreshes the boss list and selects an entry.
 * Ref_WorldRight, raised when a list row is clicked, goes straight to the detail face's SetInfo.
 * OnDestroy removes the same two handlers.
 */
using UnityEngine;

public class WorldBoss : MonoBehaviour 
{
    [SerializeField]
    private WorldBossList m_worldBosss;

    [SerializeField]
    private WorldBossNodeInfo m_infoFace;

    void Awake()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Init_WorldFace, Init);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<WorldBossInfo>(UIEventEnum.Ref_WorldRight, m_infoFace.SetInfo);
    }

    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Init_WorldFace, Init);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<WorldBossInfo>(UIEventEnum.Ref_WorldRight, m_infoFace.SetInfo);
    }

    private void Init()
    {
        // GetList must hold at least one entry, because indexing [0] throws on an empty list.
        WorldBossInfo info = SingleInstance.SingleInstance<WorldBossManager>.instance.GetList()[0];
        m_worldBosss.Ref();
        m_worldBosss.SeleteOne();
    }

    public void CloseCallBack()
    {
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIWorldBoss>(PanelShowStyle.CenterScaleBigNomal);
    }
}
