/*
 * Two singletons. A generic component base caches the T on its own GameObject in Awake and runs
 * its Init. A world-boss holder stores the timer value and boss flag when OpenWorldBoss runs,
 * starts a fresh TimeCounter and raises Summon_Boss; CloseWorldBoss raises Summon_Boss_Dead and
 * then Clear resets the state.
 */
using UnityEngine;
using ProtoMessage;
using SingleInstance;
using Object = UnityEngine.Object;

public interface IManager
{
    bool Init();
}

public class UnitySingleton<T> : MonoBehaviour where T : Component, IManager
{
    /// <summary>
    /// Static, so if several instances exist the last one to Awake wins; it stays null until the
    /// first Awake.
    /// </summary>
    static private T m_Instances = null;
    private bool m_InitSucceed = false;

    private void Awake()
    {
        m_Instances = GetComponent<T>();
        if (null == m_Instances)
        {
            Debug.LogError(string.Format("Instances is null!"));
            return;
        }
        m_InitSucceed = m_Instances.Init();

        if (m_InitSucceed)
            Debug.Log(string.Format("{0} Instances is Succeed!", m_Instances.GetType()));
        else
            Debug.Log(string.Format("{0} Instances is Failed!", m_Instances.GetType()));

    }

    static public T Instances
    {
        get
        {
            return m_Instances;
        }
    }
}

public class SummonManager : SingleInstance<SummonManager>
{

    public int m_monsterID;

    public bool m_worldBoss = false;

    public float m_worldBossTime;

    public bool m_bShowCountDown = true;
    public TimeCounter m_time;

    public void OpenWorldBoss(float time,bool world)
    {
        m_worldBossTime = time;
        // A negative time hides the countdown; zero or more shows it.
        if(time < 0)
        {
            m_bShowCountDown = false;
        }
        else
        {
            m_bShowCountDown = true;
        }
        m_worldBoss = world;
        m_time = new TimeCounter();
        UIEventManager.instance.OnEvent(UIEventEnum.Summon_Boss);
    }

    public void CloseWorldBoss()
    {
        // The event fires before Clear, so listeners still see the old timer and flag.
        UIEventManager.instance.OnEvent(UIEventEnum.Summon_Boss_Dead);
        Clear();
    }

    public void Clear()
    {
        m_time = null;
        m_worldBoss = false;
        m_worldBossTime = 0;
    }

	
	public int m_mapID;
	public int m_lineID;
	public int m_posX;
	public int m_posY;
}
