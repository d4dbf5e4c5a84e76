/*
 * Fades in a banner with the current map's name when the ShowMapName event fires. Ref looks up the
 * map config for GameGlobalData's map ID, sets the localized name, resets the timer and sets
 * m_work. Update then drives the sprite and label alpha over four seconds: fade in from 0 to 1 s,
 * full from 1 to 3 s, fade out from 3 to 4 s, then Finish hides it.
 */
using UnityCommon;
using UnityEngine;

public class UIMapName : MonoBehaviour {

    [SerializeField]
    private GameObject m_obj;
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UISprite m_sp;

    private TimeCounter m_counter;
    private bool m_work;
    void Start()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.ShowMapName, Ref);
        m_counter = new TimeCounter();
        // If the banner is already visible when the scene starts and no run is going, a run is
        // started so it does not stay up without a timer.
        if (m_obj.activeSelf == true && m_work == false)
        {
            Ref();
        }
    }

    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.ShowMapName, Ref);
    }

    void Update()
    {
        if (m_work)
        {
            float passTime = m_counter.GetPassTime();
            if (passTime <= 1)
            {
                m_sp.alpha = passTime;
                m_name.alpha = passTime;
            }
            else if (passTime <= 3)
            {
                m_sp.alpha = 1;
                m_name.alpha = 1;
            }
            else if (passTime <= 4)
            {
                // Inverts the elapsed time for the fade-out. For example, passTime 3.25 gives
                // alpha 0.75.
                passTime = 4 - passTime;
                m_sp.alpha = passTime;
                m_name.alpha = passTime;
            }
            else
            {
                Finish();
            }
        }
    }
    private void Ref()
    {
        var m_mapData = SingleInstance.SingleInstance<MapconfigDefManager>.instance.GetDataByID(SingleInstance.SingleInstance<GameGlobalData>.instance.mapData.m_mapID);
        // An unknown map ID leaves the banner and any running fade untouched.
        if (m_mapData == null)
        {
            return;
        }
        m_obj.SetActive(true);
        m_sp.alpha = 0;
        m_name.alpha = 0;
        m_counter.ResetCounter();
        m_name.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(m_mapData.m_mapName);
        m_work = true;
    }

    /// <summary>
    /// Public so other code can cut the banner short. A later Ref restarts it.
    /// </summary>
    public void Finish()
    {
        m_obj.SetActive(false);
        m_work = false;
    }
}
