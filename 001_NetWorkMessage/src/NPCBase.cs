using SingleInstance;

/// <summary>
/// An NPC in view, kept by NpcManager; m_def is its table row. Clicking it opens its talk, or
/// starts gathering when it is a gathering point (NpcDef function Npc_Gather).
/// </summary>
public class NPCBase : MessageCharacterController
{
    /// <summary>
    /// Seconds a gathering takes on the progress bar.
    /// </summary>
    private const float GatherTime = 3f;

    public NpcDef m_def;

    public bool IsGather
    {
        get
        {
            return m_def != null && SingleInstance<Helpers>.instance.DecodeToNpcServices(m_def.m_function).ContainsKey((byte)NpcServices_Type.Npc_Gather);
        }
    }

    /// <summary>
    /// The task mark over the NPC's head.
    /// </summary>
    public void SetState(CommonEnum.NPC_State_Type state)
    {
        if (m_bind != null)
        {
            m_bind.SetState(state);
        }
    }

    public override void OnClick()
    {
        if (IsGather)
        {
            long id = m_info.m_ID;
            SingleInstance<CommonProgressControl>.instance.ProgressActive(GatherTime, m_info.m_name, (ok) =>
            {
                if (ok)
                {
                    ProtoNetWorkMessage.c2gs_gather msg = new ProtoNetWorkMessage.c2gs_gather();
                    msg.npc_id = id;
                    SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_gather);
                }
            });
            return;
        }
        SingleInstance<NpcManager>.instance.CurrentNpc = this;
        SingleInstance<UIManager>.instance.OpenUI<UINpcTalk>(PanelShowStyle.Nomal);
    }
}
