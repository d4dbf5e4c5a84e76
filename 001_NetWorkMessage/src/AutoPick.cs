/*
 * Picks up nearby objects automatically. Start enables a timer that calls UpdatePick. While
 * Progress.progress is false, UpdatePick clicks the closest NPC from NpcManager.GetPickNpc(6f).
 * Stop disables picking, destroys the timer and raises ProgressClose.
 */
using UnityEngine;
using SingleInstance;
using Stage;

public class AutoPick : SingleInstance<AutoPick>
{
    private Timer m_timer;
    private bool m_enabled = false;
    public bool enabled
    {
        get { return m_enabled; }
    }

    public void Start()
    {
        m_enabled = true;

        if (m_timer != null)
        {
            m_timer.Destroy();
        }
        // Start may be called while picking is already running, so the old timer is destroyed
        // first and only one timer drives UpdatePick.
        m_timer = new Timer(0.5f, float.MaxValue, UpdatePick, null);
    }

    private void UpdatePick()
    {
        if (m_enabled)
        {
            if (Progress.progress == false)
            {
                NPCBase pickNpc = null;
                float d = float.MaxValue;
                foreach (var v in SingleInstance<NpcManager>.instance.GetPickNpc(6f))
                {
                    // The strict comparison keeps the first entry when two distances are equal,
                    // and an empty result clicks nothing.
                    if (v.distance < d)
                    {
                        d = v.distance;
                        pickNpc = v.npc;
                    }
                }
                if (pickNpc != null)
                {
                    pickNpc.OnClick();
                }
            }
        }
    }

    /// <summary>
    /// Pairs an NPC with its distance so the nearest one can be chosen.
    /// </summary>
    public class Picker
    {
        private NPCBase m_npc;
        public NPCBase npc
        {
            get { return m_npc; }
        }

        private float m_distance = float.MaxValue;
        public float distance
        {
            get { return m_distance; }
        }

        public Picker(NPCBase npc,float distance)
        {
            m_npc = npc;
            m_distance = distance;
        }
    }

    public void Stop()
    {
        if (m_enabled)
        {
            m_enabled = false;
            if (m_timer != null)
            {
                m_timer.Destroy();
            }
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ProgressClose);
        }
    }
}
