/*
 * Displays the main player's HP and MP as numbers and as shader-driven fills, updated by two UI
 * events that carry current and max values. Start seeds both from the player's info through the
 * same handlers. A click on the back object opens the bottom buttons except on FightLand maps. HP
 * increases are also forwarded to the player's binding through AddHp.
 */
using UnityEngine;

public class MinHpMp : MonoBehaviour
{
    private const float SECTION = 0.85F;
    [SerializeField]
    GameObject m_back;
    [SerializeField]
    MeshRenderer m_hp;
    [SerializeField]
    MeshRenderer m_mp;

    [SerializeField]
    UILabel m_mpValue;
    [SerializeField]
    UILabel m_hpValue;

    CharacterBase m_mainPlayer;

    int m_currentHp;
    int m_currentMp;
    int m_maxHp;
    int m_maxMp;

    private void Awake()
    {
        // Subscribed in Awake, so updates can arrive before Start has cached the player;
        // ChangeHpInfo looks the player up itself in that case.
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int, int>(UIEventEnum.MainHeadHpInfoChange, ChangeHpInfo);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int, int>(UIEventEnum.MainHeadMpInfoChange, ChangeMpInfo);
    }

    private void Start()
    {
        SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(gameObject, UIAnchorEnum.Bottom);
        UIEventListener.Get(m_back).onClick = BackOnClickCallBack;
        m_mainPlayer = SingleInstance.MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control;
        InitInfoData();
    }

    private void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int, int>(UIEventEnum.MainHeadHpInfoChange, ChangeHpInfo);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int, int>(UIEventEnum.MainHeadMpInfoChange, ChangeMpInfo);
    }

    void InitInfoData()
    {
        m_maxHp = m_mainPlayer.m_info.m_maxHP;
        m_maxMp = m_mainPlayer.m_info.m_maxMP;
        m_currentHp = m_mainPlayer.m_info.m_HP;
        m_currentMp = m_mainPlayer.m_info.m_MP;

        ChangeHpInfo(m_currentHp, m_maxHp);
        ChangeMpInfo(m_currentMp, m_maxMp);

    }

    /// <summary>
    /// FightLand maps refuse with a message; every other map type raises BottomBtns with true and
    /// no callback.
    /// </summary>
    void BackOnClickCallBack(GameObject sender)
    {
        switch (SceneHelper.s_currentMapType)
        {
            case CommonEnum.Map_Type.FightLand:
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950074));
                    return;
                }
            default:
                break;

        }

        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, true, null);
    }


    void ChangeHpInfo(int _nowHp, int _maxHp)
    {
        if (!m_maxHp.Equals(_maxHp))
        {
            m_maxHp = _maxHp;
        }
        // Only an increase is forwarded, as the difference, e.g. going from 300 to 450 sends 150.
        if (_nowHp > m_currentHp)
        {
            if (m_mainPlayer == null)
            {
                m_mainPlayer = SingleInstance.MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control;
            }
            m_mainPlayer.m_bind.AddHp(_nowHp - m_currentHp);
        }

        m_hpValue.text = _nowHp.ToString();
        m_currentHp = _nowHp;
        ChangeHp(m_currentHp);

    }

    void ChangeMpInfo(int _nowMp, int _maxMp)
    {
        if (!m_maxMp.Equals(_maxMp))
        {
            m_maxMp = _maxMp;
        }

        m_mpValue.text = _nowMp.ToString();
        m_currentMp = _nowMp;
        ChangeMp(m_currentMp);

    }

    private void ChangeHp(int _nowHp)
    {
        // The zero max is tested first, so the integer division never divides by zero. That
        // division exceeds 1 only when the current value is at least twice the max.
        if (m_maxHp == 0 || _nowHp / m_maxHp > 1)
        {
            m_hp.material.SetFloat("Per", 0.5f);
        }
        else
        {
            // Dividing by 1.1764705 is about ×0.85, then 0.35 is subtracted: full HP gives 0.5,
            // half gives about 0.075, empty gives −0.35.
            m_hp.material.SetFloat("_Per", (float)_nowHp / m_maxHp / 1.1764705f - 0.35f);
        }
    }

    private void ChangeMp(int _nowMp)
    {
        if (m_maxMp == 0 || _nowMp / m_maxMp > 1)
        {
            m_mp.material.SetFloat("Per", 0.5f);
        }
        else
        {
            // Same mapping as HP, e.g. 20 of 80 MP gives 0.25 × 0.85 − 0.35 = −0.1375.
            m_mp.material.SetFloat("_Per", (float)_nowMp / m_maxMp / 1.1764705f - 0.35f);
        }
    }
}
