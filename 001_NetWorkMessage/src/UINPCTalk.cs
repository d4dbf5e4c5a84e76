/*
 * Panel wrapper that loads the "UINPCTalk" resource and tells NpcTalk which NPC to show by raising
 * Npc_Click with the current NPC's definition. The first raise happens once the load succeeds;
 * later Show calls raise it again, switch on the NPC talk camera and turn off click checking,
 * while Hide clears the selected character and reverses both.
 */
using UnityEngine;
using SingleInstance;

public class UINpcTalk : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UINPCTalk";

    private bool m_isb = false;

    void Start()
    {
        name = Name;
        InitResource(Name, InitMeshOver);
    }

    public override void Show()
    {
        // Raised only after a successful load, since NpcTalk may not exist before that.
        if (m_isb)
        {
            SingleInstance<GameSpace.GameEventManager>.instance.OnEvent<NpcDef>(GameEventEnum.Npc_Click, SingleInstance<NpcManager>.instance.CurrentNpc.m_def);
        }
        if (this.gameObject != null && this.gameObject.active)
        {
            MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.OpenNpcTalkWithCamera(true);
        }
        MonoSingleInstance<ClickCheck>.instance.SetCheck(false);
        base.Show();
    }

    public override void Hide()
    {
        // Clears the selected character and broadcasts a null selection change.
        SingleInstance<GameGlobalData>.instance.m_seleteChatacter = null;
        SingleInstance<Scene.SceneEventManager>.instance.OnEvent<MessageCharacterController>(Scene.SceneEventEnum.SeleteCharacterChange, null);
        MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.OpenNpcTalkWithCamera(false);
        MonoSingleInstance<ClickCheck>.instance.SetCheck(true);
        base.Hide();
    }

    void OnDestroy()
    {
        m_isb = false;
    }

    public override bool IsShield()
    {
        return false;
    }

    void InitMeshOver(bool b)
    {
        if (b)
        {
            // Marks the load as done so later Show calls re-raise Npc_Click.
            m_isb = true;
            SingleInstance<GameSpace.GameEventManager>.instance.OnEvent<NpcDef>(GameEventEnum.Npc_Click, SingleInstance<NpcManager>.instance.CurrentNpc.m_def);
        }
    }
}
