/*
 * Fills the character attribute panel: HP and MP bars with value labels, attack ranges, other
 * combat stats, the character ID and the server level cap. It refreshes fully when started or
 * shown, and it listens for player property and level-cap events while it exists, so its labels
 * follow later changes without a reopen. Two UI buttons open and close a help tip built from
 * language strings, and another copies the ID to the clipboard.
 */
using UnityEngine;

public class characterAttributePanel : MonoBehaviour
{
    [SerializeField]
    UILabel m_PhysicsAttack;
    [SerializeField]
    UILabel m_MagicAttack;
    [SerializeField]
    UILabel m_TaoistAttack;
    [SerializeField]
    UILabel m_Physicsdefen;
    [SerializeField]
    UILabel m_Magicdefen;
    [SerializeField]
    UILabel m_Hit;
    [SerializeField]
    UILabel m_Crit;
    [SerializeField]
    UILabel m_Armor;
    [SerializeField]
    UILabel m_Suck;
    [SerializeField]
    UILabel m_Lucky;
    [SerializeField]
    UILabel m_Dodge;
    [SerializeField]
    UILabel m_Tenacity;
    [SerializeField]
    UILabel m_Defense;
    [SerializeField]
    UILabel m_Thorne;
    [SerializeField]
    UILabel m_Curse;
    [SerializeField]
    UISlider m_hp;
    [SerializeField]
    UISlider m_mp;
    [SerializeField]
    UILabel m_hpvalue;
    [SerializeField]
    UILabel m_mpvalue;
    [SerializeField]
    UILabel m_serverLvLimit;//当前开服等级上限
    [SerializeField]
	UILabel m_RoseIDLabel;
	[SerializeField]
	UILabel m_HPtext;
	[SerializeField]
	UILabel m_MPText;
	[SerializeField]
	UILabel m_OtherText;
	[SerializeField]
	UILabel m_MainText;
    [SerializeField]
    GameObject m_tips;
    [SerializeField]
    UILabel m_label;

    void Start()
    {
        Init();
        // These subscriptions are paired with the removals in OnDestroy; adding one here without
        // removing it there would leave the manager calling into a destroyed panel.
        UIEventManager.instance.AddEvent(UIEventEnum.ServerLVLimit, SetServerLVLimit);
        UIEventManager.instance.AddEvent<PlayerData>(UIEventEnum.MainPlayerPropertyChange, PropertyChange);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.ServerLVLimit, SetServerLVLimit);
        UIEventManager.instance.RemoveEvent<PlayerData>(UIEventEnum.MainPlayerPropertyChange, PropertyChange);
    }
    /// <summary>
    /// Showing the panel reruns Init, so values that changed while it was hidden are redrawn.
    /// </summary>
    public void OnShow(bool b)
    {
        NGUITools.SetActive(gameObject, b);
        if (b)
        {
            Init();
        }
    }

    /// <summary>
    /// ui调用
    /// </summary>
    public void TipsButtonOnClick()
    {
        m_tips.SetActive(true);
        m_label.text = string.Empty;
        for (int i = 0; i < 10; i++)
        {
            // Ten entries, ids 960201 to 960210, are joined in order, and a literal "/n" in each
            // string becomes a real line break.
            m_label.text += Helpers.Language(960201 + i).Replace("/n", "\n");
        }
    }
    /// <summary>
    /// ui调用
    /// </summary>
    public void CloseTips()
    {
        m_tips.SetActive(false);
    }
    void Init()
    {
        CharacterBase charbase = MainCharacter.instance.m_control;
        if (charbase.m_info.m_maxHP == 0 || charbase.m_info.m_HP / charbase.m_info.m_maxHP > 1)
        {
            m_hp.value = 1;
        }
        // The bar takes the ratio as a float: for example, 750 HP of 1000 gives 0.75, while the
        // label below reads "750/1000".
        m_hp.value = (float)charbase.m_info.m_HP / (float)charbase.m_info.m_maxHP;
        if (charbase.m_info.m_maxMP == 0 || charbase.m_info.m_MP / charbase.m_info.m_maxMP > 1)
        {
            m_mp.value = 1;
        }

        //设置玩家大头ID
        m_RoseIDLabel.text = string.Format(Helpers.Language(903101), charbase.m_info.m_ID.ToString());

        m_mp.value = (float)charbase.m_info.m_MP / (float)charbase.m_info.m_maxMP;
        m_hpvalue.text = charbase.m_info.m_HP + "/" + charbase.m_info.m_maxHP;
        m_mpvalue.text = charbase.m_info.m_MP + "/" + charbase.m_info.m_maxMP;


        // Bars and labels are written again from GameGlobalData's player data here, so those
        // values overwrite what was read from MainCharacter above.
        PropertyChange(GameGlobalData.instance.playerData);
        SetServerLVLimit();
        CloseTips();
		m_HPtext.text = LanguageManager.Instance.GetValueById (951012);
		m_MPText.text = LanguageManager.Instance.GetValueById (951013);
		m_OtherText.text = LanguageManager.Instance.GetValueById (951015);
		m_MainText.text = LanguageManager.Instance.GetValueById (951014);
    }

    /// <summary>
    /// Handles MainPlayerPropertyChange and is also called from Init; it redraws every stat from
    /// the given player data.
    /// </summary>
    void PropertyChange(PlayerData playerdata)
    {
        if (playerdata.m_info.m_maxHP == 0 || playerdata.m_info.m_HP / playerdata.m_info.m_maxHP > 1)
        {
            m_hp.value = 1;
        }
        m_hp.value = (float)playerdata.m_info.m_HP / (float)playerdata.m_info.m_maxHP;
        if (playerdata.m_info.m_maxMP == 0 || playerdata.m_info.m_MP / playerdata.m_info.m_maxMP > 1)
        {
            m_mp.value = 1;
        }
        m_mp.value = (float)playerdata.m_info.m_MP / (float)playerdata.m_info.m_maxMP;
        m_hpvalue.text = playerdata.m_info.m_HP + "/" + playerdata.m_info.m_maxHP;
        m_mpvalue.text = playerdata.m_info.m_MP + "/" + playerdata.m_info.m_maxMP;

        // Attack stats show as "min-max"; for example, 12 and 30 give "12-30".
        m_PhysicsAttack.text = string.Format("{0}-{1}", playerdata.m_minPhyAttack, playerdata.m_maxPhyAttack);
        m_MagicAttack.text = string.Format("{0}-{1}", playerdata.m_minMagAttack, playerdata.m_maxMagAttack);
        m_TaoistAttack.text = string.Format("{0}-{1}", playerdata.m_minDowAttack, playerdata.m_maxDowAttack);
        m_Hit.text = playerdata.m_hit.ToString();
        m_Crit.text = playerdata.m_crit.ToString();
        m_Physicsdefen.text = playerdata.m_phyDefence.ToString();
        m_Magicdefen.text = playerdata.m_magDefence.ToString();
        m_Tenacity.text = playerdata.m_resist.ToString();
        m_Dodge.text = playerdata.m_dodge.ToString();
        // Labels and data fields are paired as written, and several names differ (m_Armor shows
        // m_critDamage, m_Lucky shows m_attackSpeed, m_Curse shows m_info.m_speed), so change a
        // pairing by editing these lines, not by going on the label's name.
        m_Armor.text = playerdata.m_critDamage.ToString();
        m_Defense.text = playerdata.m_ductility.ToString();
        m_Lucky.text = playerdata.m_attackSpeed.ToString();
        m_Suck.text = playerdata.m_suck.ToString();
        m_Thorne.text = playerdata.m_rebound.ToString();
        m_Curse.text = playerdata.m_info.m_speed.ToString();
    }

    int Speed(float _speed)
    {
        int lsit = Mathf.FloorToInt((Helpers.playerInfo.m_level * 6 * ((_speed - 4f) / 4f) + 1000f * ((_speed - 4f) / 4f)) / (1f - 3f * ((_speed - 4f) / 4f)));

        return lsit;
    }

    /// <summary>
    /// 显示当前开服的等级封印
    /// </summary>
    void SetServerLVLimit()
    {
        // Language entry 940606 is used as a format string whose {0} receives the current cap.
        m_serverLvLimit.text = string.Format(Helpers.Language(940606), Helpers.instance.curServerLvLimit);
    }

    /// <summary>
    /// 复制角色大头ID
    /// </summary>
    public void SetCopy()
    {
        // Copies the ID of MainCharacter's control, the same source Init shows, then posts a
        // NewMessage notice with language entry 903103.
        AllSDKManager.instance.CopyTextToClipboard(MainCharacter.instance.m_control.m_info.m_ID.ToString());
        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(903103));
    }
}
