/*
 * Fills a panel of attribute labels from a fashion item's freestyleDef stats. It either shows one
 * item's values, or compares two items as the current value plus a green difference. Each public
 * entry point stores Fashion data in fields and then calls a private method that reads those
 * fields. That method first runs Start itself if the label references are not resolved yet, so it
 * works even before Unity's Start. Text is built from a localised prefix, NGUI color tags and
 * numbers through one concatenation helper, and the player's career decides which of three attack
 * labels is visible.
 */
using UnityEngine;
using SingleInstance;
using LitJson;
using System.Text;

public class FashionAttributeItem : MonoBehaviour {

    /// <summary>
    /// These are NGUI color tags; each colored run in the label texts is closed with "[-]", which
    /// returns to the previous color.
    /// </summary>
    private const string _colorWhite = "[FFFFFF]";
    private const string _colorGreen = "[34CB16]";
    private UILabel m_label;

    private UILabel _pYAttackText;
    private UILabel _magicText;
    private UILabel _taoistAttackText;
    private UILabel _pyDefenseText;
    private UILabel _legalDefenseText;
    private UILabel _lifeText;
    private UILabel _hitText;
    private UILabel _missText;
    private UILabel _critDamageText;
    private UILabel _critText;
    private UILabel _critDodgeText;
    private UILabel _cancelDamgeText;
    private UILabel _suckBloodText;
    private UILabel _reboundDamageText;
    private UILabel _aspeedText;
    private UILabel _speedText;
    private UILabel _fightText;

    /// <summary>
    /// Set at the end of Start; the update methods check it so the label lookups happen before any
    /// label is written.
    /// </summary>
    private bool isInit = false;
    /// <summary>
    /// Holds the fashion that UpdateLables shows on its own, or the base side of the comparison in
    /// UpdateNextLable.
    /// </summary>
    private FashionData.Fashion oldFashiondata;
    /// <summary>
    /// Only UpdateNextLable reads this; UpdateLables ignores it.
    /// </summary>
    private FashionData.Fashion newFashiondata;


    // Use this for initialization
    void Start()
    {

        // Every child named below must exist under this transform and carry a UILabel. Otherwise
        // Find returns null, the GetComponent call throws, Start stops partway, and isInit stays
        // false.
        _pYAttackText = transform.Find("PYAttackText").GetComponent<UILabel>();
        _magicText = transform.Find("MagicText").GetComponent<UILabel>();
        _taoistAttackText = transform.Find("TaoistAttackText").GetComponent<UILabel>();
        _pyDefenseText = transform.Find("PyDefenseText").GetComponent<UILabel>();
        _legalDefenseText = transform.Find("LegalDefenseText").GetComponent<UILabel>();
        _lifeText = transform.Find("LifeText").GetComponent<UILabel>();
        _hitText = transform.Find("HitText").GetComponent<UILabel>();
        _missText = transform.Find("MissText").GetComponent<UILabel>();
        _critDamageText = transform.Find("CritDamageText").GetComponent<UILabel>();
        _critText = transform.Find("CritText").GetComponent<UILabel>();
        _critDodgeText = transform.Find("CritDodgeText").GetComponent<UILabel>();
        _cancelDamgeText = transform.Find("CancelDamageText").GetComponent<UILabel>();
        _suckBloodText = transform.Find("SuckBloodText").GetComponent<UILabel>();
        _reboundDamageText = transform.Find("ReboundDamageText").GetComponent<UILabel>();
        _aspeedText = transform.Find("ASpeedText").GetComponent<UILabel>();
        _speedText = transform.Find("SpeedText").GetComponent<UILabel>();
        _fightText = transform.Find("FightText").GetComponent<UILabel>();

        m_label = transform.Find("TLabel").GetComponent<UILabel>();

        // TLabel has its own child Label, which gets fixed localised text once here; m_label's own
        // text is rewritten on every update.
        UILabel label_penglaima = m_label.transform.Find("Label").GetComponent<UILabel>();
        label_penglaima.text = LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSDEFNUMBER);


        isInit = true;
    }

    /// <summary>
    /// Shows the stored stats for one fashion id. If FashionData has no freestyleDef for it, an
    /// error is logged and the labels keep their previous text.
    /// </summary>
    public void UpdateAttributeByID(int fashionItemID)
    {
        oldFashiondata = FashionData.Instance.GetFashionDataByID(fashionItemID);
        UpdateLables();
    }

    /// <summary>
    /// Compares two items that are built directly from ids rather than looked up here. Both must
    /// end up with a freestyleDef, or nothing is updated.
    /// </summary>
    public void UpdateAttributeByFreeDef(int oldID, int newID)
    {
        oldFashiondata = new FashionData.Fashion(oldID, 0, 0, -1);
        newFashiondata = new FashionData.Fashion(newID, 0, 0, -1);
        UpdateNextLable();
    }

    private void UpdateLables()
    {
        if (!isInit)
        {
            // Lets this run before Unity has called Start, for example right after the panel is
            // created.
            Start();
        }
        if (oldFashiondata.freestyleDef == null)
        {
            UnityEngine.Debug.LogError("数据层没有此数据，请检查配置表");
            return;
        }
        int career = GameGlobalData.Instance.playerData.m_info.m_career;
        // Only the attack label that matches the career is shown: 1 shows _pYAttackText, 2 shows
        // _magicText, 3 shows _taoistAttackText. Any other value leaves all three in their current
        // state, and all three still get their text below.
        switch (career)
        {
            case 1:
                _pYAttackText.gameObject.SetActive(true);
                _magicText.gameObject.SetActive(false);
                _taoistAttackText.gameObject.SetActive(false);
                break;
            case 2:
                _pYAttackText.gameObject.SetActive(false);
                _magicText.gameObject.SetActive(true);
                _taoistAttackText.gameObject.SetActive(false);
                break;
            case 3:
                _pYAttackText.gameObject.SetActive(false);
                _magicText.gameObject.SetActive(false);
                _taoistAttackText.gameObject.SetActive(true);
                break;
        }
        // An attack range renders as prefix, then white "min - max". For example, m_atk_min 10 and
        // m_atk_max 20 give "<prefix>[FFFFFF]10 - 20[-]". The same prefix id serves all three
        // attack kinds.
        _pYAttackText.text = ChangeTextByStringBuilder(LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSGJLIANGDA), _colorWhite, oldFashiondata.freestyleDef.m_atk_min.ToString(), " - ", oldFashiondata.freestyleDef.m_atk_max.ToString(), "[-]");
        _magicText.text = ChangeTextByStringBuilder(LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSGJLIANGDA), _colorWhite, oldFashiondata.freestyleDef.m_magic_min.ToString(), " - ", oldFashiondata.freestyleDef.m_magic_max.ToString(), "[-]");
        _taoistAttackText.text = ChangeTextByStringBuilder(LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSGJLIANGDA), _colorWhite, oldFashiondata.freestyleDef.m_dow_min.ToString(), " - ", oldFashiondata.freestyleDef.m_dow_max.ToString(), "[-]");
        _pyDefenseText.text = ChangeTextByStringBuilder(LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSGJFWANGFANGYS), _colorWhite, oldFashiondata.freestyleDef.m_def.ToString(), "[-]");
        _legalDefenseText.text = ChangeTextByStringBuilder(LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSGJFWANYANGFANGYS), _colorWhite, oldFashiondata.freestyleDef.m_magic_def.ToString(), "[-]");
        _lifeText.text = ChangeTextByStringBuilder(LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSGJFNSHENGMINGZHI), _colorWhite, oldFashiondata.freestyleDef.m_hp.ToString(), "[-]");
        // This label shows m_crit_damage, the same field that the hidden _critDamageText also
        // receives below.
        _cancelDamgeText.text = ChangeTextByStringBuilder(LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSGJBAOJISHANGHAI), _colorWhite, oldFashiondata.freestyleDef.m_crit_damage.ToString(), "[-]");
        // The fight value comes from FashionData's calculation over the whole freestyleDef, not
        // from the label values above.
        _fightText.text = FashionData.Instance.GetFightValue(oldFashiondata.freestyleDef).ToString();
        // Only the last two digits of the definition id are shown; m_id 1207 gives "7" and m_id
        // 1250 gives "50".
        m_label.text = (oldFashiondata.freestyleDef.m_id % 100).ToString();

        //锁定未开放（前面预留的UI显示）
        _suckBloodText.text = oldFashiondata.freestyleDef.m_suck_blood.ToString();
        // Each of these labels still receives the current value but is deactivated on every call.
        _suckBloodText.gameObject.SetActive(false);
        _hitText.text = oldFashiondata.freestyleDef.m_hit.ToString();
        _hitText.gameObject.SetActive(false);
        _missText.text = oldFashiondata.freestyleDef.m_miss.ToString();
        _missText.gameObject.SetActive(false);
        _critDamageText.text = oldFashiondata.freestyleDef.m_crit_damage.ToString();
        _critDamageText.gameObject.SetActive(false);
        _critText.text = oldFashiondata.freestyleDef.m_crit.ToString();
        _critText.gameObject.SetActive(false);
        _critDodgeText.text = oldFashiondata.freestyleDef.m_crit_dodge.ToString();
        _critDodgeText.gameObject.SetActive(false);
        _reboundDamageText.text = oldFashiondata.freestyleDef.m_rebound_damage.ToString();
        _reboundDamageText.gameObject.SetActive(false);
        _aspeedText.text = oldFashiondata.freestyleDef.m_aspeed.ToString();
        _aspeedText.gameObject.SetActive(false);
        _speedText.text = oldFashiondata.freestyleDef.m_speed.ToString();
        _speedText.gameObject.SetActive(false);
    }

    private void UpdateNextLable()
    {
        if (!isInit)
        {
            Start();
        }
        // Both definitions are checked because every difference below subtracts old from new,
        // field by field.
        if (oldFashiondata.freestyleDef == null || newFashiondata.freestyleDef == null)
        {
            UnityEngine.Debug.LogError("数据层没有此数据，请检查配置表");
            return;
        }
        int career = GameGlobalData.Instance.playerData.m_info.m_career;
        switch (career)
        {
            case 1:
                _pYAttackText.gameObject.SetActive(true);
                _magicText.gameObject.SetActive(false);
                _taoistAttackText.gameObject.SetActive(false);
                break;
            case 2:
                _pYAttackText.gameObject.SetActive(false);
                _magicText.gameObject.SetActive(true);
                _taoistAttackText.gameObject.SetActive(false);
                break;
            case 3:
                _pYAttackText.gameObject.SetActive(false);
                _magicText.gameObject.SetActive(false);
                _taoistAttackText.gameObject.SetActive(true);
                break;
        }
        // Each bound is the old value in white, followed by a green "( +diff )" where diff = new -
        // old. For example, old min 10 and new min 15 give "[FFFFFF]10[-][34CB16]( +5 )[-]". The
        // plus is fixed text placed before whatever the subtraction yields.
        _pYAttackText.text = ChangeTextByStringBuilder(LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSGJLIANGDA), _colorWhite, oldFashiondata.freestyleDef.m_atk_min.ToString(), "[-]", _colorGreen, "( +", (newFashiondata.freestyleDef.m_atk_min - oldFashiondata.freestyleDef.m_atk_min).ToString(), " )[-]",
            _colorWhite, " - ", oldFashiondata.freestyleDef.m_atk_max.ToString(), "[-]", _colorGreen, "( +", (newFashiondata.freestyleDef.m_atk_max - oldFashiondata.freestyleDef.m_atk_max).ToString(), " )[-]");

        _magicText.text = ChangeTextByStringBuilder(LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSGJLIANGDA), _colorWhite, oldFashiondata.freestyleDef.m_magic_min.ToString(), "[-]", _colorGreen, "( +", (newFashiondata.freestyleDef.m_magic_min - oldFashiondata.freestyleDef.m_magic_min).ToString(), " )[-]",
            _colorWhite, " - ", oldFashiondata.freestyleDef.m_magic_max.ToString(), "[-]", _colorGreen, "( +", (newFashiondata.freestyleDef.m_magic_max - oldFashiondata.freestyleDef.m_magic_max).ToString(), " )[-]");

        _taoistAttackText.text = ChangeTextByStringBuilder(LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSGJLIANGDA), _colorWhite, oldFashiondata.freestyleDef.m_dow_min.ToString(), "[-]", _colorGreen, "( +", (newFashiondata.freestyleDef.m_dow_min - oldFashiondata.freestyleDef.m_dow_min).ToString(), " )[-]",
            _colorWhite, " - ", oldFashiondata.freestyleDef.m_dow_max.ToString(), "[-]", _colorGreen, "( +", (newFashiondata.freestyleDef.m_dow_max - oldFashiondata.freestyleDef.m_dow_max).ToString(), " )[-]");

        // Single-value stats use " + diff" without parentheses; an old m_def of 50 and a new one
        // of 80 give "[FFFFFF]50[-][34CB16] + 30[-]".
        _pyDefenseText.text = ChangeTextByStringBuilder(LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSGJFWANGFANGYS), _colorWhite, oldFashiondata.freestyleDef.m_def.ToString(), "[-]", _colorGreen, " + ", (newFashiondata.freestyleDef.m_def - oldFashiondata.freestyleDef.m_def).ToString(), "[-]");

        _legalDefenseText.text = ChangeTextByStringBuilder(LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSGJFWANYANGFANGYS), _colorWhite, oldFashiondata.freestyleDef.m_magic_def.ToString(), "[-]", _colorGreen, " + ", (newFashiondata.freestyleDef.m_magic_def - oldFashiondata.freestyleDef.m_magic_def).ToString(), "[-]");

        _lifeText.text = ChangeTextByStringBuilder(LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSGJFNSHENGMINGZHI), _colorWhite, oldFashiondata.freestyleDef.m_hp.ToString(), "[-]", _colorGreen, " + ", (newFashiondata.freestyleDef.m_hp - oldFashiondata.freestyleDef.m_hp).ToString(), "[-]");

        _cancelDamgeText.text = ChangeTextByStringBuilder(LanguageManager.Instance.GetValueById((int)TextIdEnum.PLM_YSGJBAOJISHANGHAI), _colorWhite, oldFashiondata.freestyleDef.m_crit_damage.ToString(), "[-]", _colorGreen, " + ", (newFashiondata.freestyleDef.m_crit_damage - oldFashiondata.freestyleDef.m_crit_damage).ToString(), "[-]");

        // Unlike UpdateLables, the id shown here is the new item's, again only its last two
        // digits.
        m_label.text = (newFashiondata.freestyleDef.m_id % 100).ToString();

        int oldFightValue = FashionData.Instance.GetFightValue(oldFashiondata.freestyleDef);
        int newFightValue = FashionData.Instance.GetFightValue(newFashiondata.freestyleDef);
        // This text is built by plain concatenation: an old value of 1200 and a new one of 1500
        // give "1200[34CB16] + 300", with the green tag running to the end of the text.
        _fightText.text = oldFightValue + _colorGreen + " + " + (newFightValue - oldFightValue);

        //锁定未开放（前面预留的UI显示）
        _suckBloodText.text = oldFashiondata.freestyleDef.m_suck_blood.ToString();
        // As in UpdateLables, the hidden labels get only the old item's values; no difference is
        // computed for them.
        _suckBloodText.gameObject.SetActive(false);
        _hitText.text = oldFashiondata.freestyleDef.m_hit.ToString();
        _hitText.gameObject.SetActive(false);
        _missText.text = oldFashiondata.freestyleDef.m_miss.ToString();
        _missText.gameObject.SetActive(false);
        _critDamageText.text = oldFashiondata.freestyleDef.m_crit_damage.ToString();
        _critDamageText.gameObject.SetActive(false);
        _critText.text = oldFashiondata.freestyleDef.m_crit.ToString();
        _critText.gameObject.SetActive(false);
        _critDodgeText.text = oldFashiondata.freestyleDef.m_crit_dodge.ToString();
        _critDodgeText.gameObject.SetActive(false);
        _reboundDamageText.text = oldFashiondata.freestyleDef.m_rebound_damage.ToString();
        _reboundDamageText.gameObject.SetActive(false);
        _aspeedText.text = oldFashiondata.freestyleDef.m_aspeed.ToString();
        _aspeedText.gameObject.SetActive(false);
        _speedText.text = oldFashiondata.freestyleDef.m_speed.ToString();
        _speedText.gameObject.SetActive(false);
    }

    /// <summary>
    /// Joins the parts in order with one StringBuilder and adds no separators, so any spacing must
    /// be inside the parts; a call with no arguments returns an empty string.
    /// </summary>
    private string ChangeTextByStringBuilder(params string[] appendStrList)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < appendStrList.Length; i++)
        {
            sb.Append(appendStrList[i]);
        }

        return sb.ToString();
    }

}
