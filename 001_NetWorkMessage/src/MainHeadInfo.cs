/*
 * Keeps the top-left head panel in sync with the main player's portrait, name, level, combat
 * power, HP, MP and PK state, and lets the player open the character panel or change PK state.
 * Start reads the player's current values once through InitMainInfo. After that, UIEventManager
 * events drive the updates, and each handler caches the latest value in a field. The PK-state list
 * is laid out by StateRefresh for the current map type before it is shown. A choice from the list
 * is only sent to the server; the shown state changes only when MainPlayerPKStateChange is raised.
 */
using System.Collections.Generic;
using Common;
using CommonEnum;
using ProtoNetWorkMessage;
using SingleInstance;
using UnityEngine;

public class MainHeadInfo : MonoBehaviour {
    private const string m_lockVIP = "button_vip0";
    private const string m_unlockVIP = "button_vip";

    [SerializeField] private UISprite m_head;
    [SerializeField] private UILabel m_name;

    [SerializeField] private UILabel m_level;
    [SerializeField] private UILabel m_fightValue;

    [SerializeField] private UILabel m_stateText;
    [SerializeField] private UISprite m_stateValue;
    [SerializeField] private GameObject m_stateChose;
    [SerializeField] private GameObject[] m_stateModel;
    [SerializeField] private GameObject m_statecurrent;
    [SerializeField] private GameObject m_stateCloseBtn;

    [SerializeField] private UISprite m_hp;
    [SerializeField] private UISprite m_mp;
    [SerializeField] private UILabel m_mpValue;
    [SerializeField] private UILabel m_hpValue;
    [SerializeField] private UILabel m_strongLabel;

    [SerializeField] private UILabel m_buff;
    [SerializeField] private UILabel m_stateLabel;

    /// <summary>
    /// Last values shown on the panel. ChangeLevelInfo and ChangeHpInfo compare each new value
    /// against these before overwriting them, and ChangeHp and ChangeMp use the max values as the
    /// bar denominators.
    /// </summary>
    private int m_currentHp;
    private int m_currentMp;
    private int m_currentLevel;
    private int m_maxHp;
    private int m_maxMp;
    private int m_vipLevel;

    private CharacterBase m_mainPlayer;

    /// <summary>
    /// Localized PK-state labels keyed 1 to 5. The keys match the state numbers that the code
    /// derives as list index + 1.
    /// </summary>
    private Dictionary<int, string> m_stateTextDic;

    /// <summary>
    /// Subscriptions are added in Awake and removed in OnDestroy, so events raised before Start
    /// already reach this panel.
    /// </summary>
    private void Awake() {
        UIEventManager.instance.AddEvent<int>(UIEventEnum.MainHeadLevelInfoChange, ChangeLevelInfo);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.MainPlayerFightingChange, ChangeFightValue);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.MainPlayerPKStateChange, StateChangeEvent);

        UIEventManager.instance.AddEvent<bool>(UIEventEnum.StateSet, StateShowSet);

        UIEventManager.instance.AddEvent<int, int>(UIEventEnum.MainHeadHpInfoChange, ChangeHpInfo);
        UIEventManager.instance.AddEvent<int, int>(UIEventEnum.MainHeadMpInfoChange, ChangeMpInfo);
    }

    private void OnStateCloseBtnClick(GameObject sender) {
        m_stateChose.SetActive(false);
    }

    void Start() {
        // Attaches this panel to the shared UI root at the top-left anchor before anything is
        // filled in.
        MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(gameObject, UIAnchorEnum.TopLeft);

        try {
            m_stateTextDic = new Dictionary<int, string>() {
                {1, LanguageManager.instance.GetValueById(920800)},
                {2, LanguageManager.instance.GetValueById(920801)},
                {3, LanguageManager.instance.GetValueById(920802)},
                {4, LanguageManager.instance.GetValueById(920803)},
                {5, LanguageManager.instance.GetValueById(920804)},
            };

            // If the main character or its control is not available here, the exception skips the
            // rest of the block. That includes all click bindings, which the catch below only
            // logs.
            m_mainPlayer = MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control;
            InitMainInfo();

            for (int i = 0; i < m_stateModel.Length; i++) {
                // Assigns onClick with = rather than +=, so StateChoseModel replaces any earlier
                // handler on each state entry.
                UIEventListener.Get(m_stateModel[i]).onClick = StateChoseModel;
            }

            UIEventListener.Get(m_head.gameObject).onClick += OpenMainCharacter;

            UIEventListener.Get(m_stateText.transform.parent.gameObject).onClick += OpenStateChose;

            // The close button is bound to the same toggle as the state label, so clicking it
            // flips the list's visibility instead of forcing it off.
            UIEventListener.Get(m_stateCloseBtn).onClick += OpenStateChose;
        } catch (System.Exception ex) {
            UnityCommon.DebugTools.DebugHelper.LogError(UnityCommon.DebugTools.DebugTypeEnum.UI,
                "MainPlayer is null, error :" + ex.Data, true);
        }

        m_strongLabel.text = LanguageManager.Instance.GetValueById(951091);

        m_buff.text = LanguageManager.Instance.GetValueById(600018);

    }

    /// <summary>
    /// Removes every subscription and click handler that Awake and Start added, except the
    /// state-entry handlers assigned with =.
    /// </summary>
    private void OnDestroy() {
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.MainHeadLevelInfoChange, ChangeLevelInfo);
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.MainPlayerFightingChange, ChangeFightValue);
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.MainPlayerPKStateChange, StateChangeEvent);

        UIEventListener.Get(m_head.gameObject).onClick -= OpenMainCharacter;

        UIEventListener.Get(m_stateText.transform.parent.gameObject).onClick -= OpenStateChose;

        UIEventListener.Get(m_stateCloseBtn).onClick -= OpenStateChose;

        UIEventManager.instance.RemoveEvent<bool>(UIEventEnum.StateSet, StateShowSet);

        UIEventManager.instance.RemoveEvent<int, int>(UIEventEnum.MainHeadHpInfoChange, ChangeHpInfo);
        UIEventManager.instance.RemoveEvent<int, int>(UIEventEnum.MainHeadMpInfoChange, ChangeMpInfo);
    }

    /// <summary>
    /// Ignores bShow. On KungFu and SpecialCopy it keeps only the third and fourth states. On
    /// Feast, SandCityWar and TeamTower it hides the list. On every other map it shows all five.
    /// </summary>
    private void StateShowSet(bool bShow) {
        switch (SceneHelper.s_currentMapType) {
            case Map_Type.KungFu:
            case Map_Type.SpecialCopy:
                StateRefresh(false, false, true, true, false);
                break;
            case Map_Type.Feast:
            case Map_Type.SandCityWar:
            case Map_Type.TeamTower:
                m_stateChose.SetActive(false);
                break;
			case Map_Type.Chariot:
			case Map_Type.MultPlayer:
			case Map_Type.CampBattle:
			case Map_Type.Fam:
			case Map_Type.BattleBoss:
			case Map_Type.ExorciseDemons:
			case Map_Type.FairyLand:
			case Map_Type.Guide:
			case Map_Type.FamTreasure:
			case Map_Type.PlayerHouse:
			case Map_Type.IsleFortress:
			case Map_Type.WarOfLegion:
			case Map_Type.FightLand:
			case Map_Type.EliteSandCity:
			case Map_Type.SandCityNew:
			case Map_Type.AdventureContract:
			case Map_Type.PrisonBreak:
			case Map_Type.Siege:
			case Map_Type.StorageCity:
			case Map_Type.AllMapType:
			case Map_Type.None:
            default:
                StateRefresh(true, true, true, true, true);
                break;
        }
    }

    /// <summary>
    /// Runs only when the level actually changes, so raising the event twice with the same level
    /// plays the effect and the checks only once.
    /// </summary>
    private void ChangeLevelInfo(int _nowLevel) {
        if (!m_currentLevel.Equals(_nowLevel)) {
            ParticleSystemBase obj = SingleInstance<EffectManager>.instance.Play<ParticleSystemBase>("shenji_buff", 1.0f);
            obj.transform.parent = MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            // The particle effect follows the main character's transform and removes itself after
            // 2 seconds.
            obj.AutoRemoveByTime(2.0f);

            AudioPlayHelper.PlaySFX(AudioSFXEnum.GetMagicBuff);

            PlayerExpDef nowLevelInfo =
                PlayerExpDefManager.instance.GetDataByID(_nowLevel);
            if (nowLevelInfo != null) {
                UIEventManager.instance.OnEvent<long>(UIEventEnum.MainPlayerMaxExpChange,
                    nowLevelInfo.m_exp);
            }

            // Stores the old level as the last level before m_currentLevel is overwritten.
            // Swapping these two lines would record the new level instead.
            SingleInstance<GameGlobalData>.instance.playerData.m_info.m_lastLevel = m_currentLevel;

            m_currentLevel = _nowLevel;
            // ChangeLevel displays m_currentLevel rather than its argument, so the field has to be
            // set first.
            ChangeLevel(m_currentLevel);

            TaskManager.instance.CheckByUpgrade(_nowLevel);

            ActivityManager.instance.CheckByUpgrade(_nowLevel);

            // Raises MedalReminder one second later instead of right away.
            TimeTaskManager.instance.AddTask(param => {
                UIEventManager.instance.OnEvent(UIEventEnum.MedalReminder);
            }, 1.0f, null);
        }
    }

    /// <summary>
    /// Copies the main player's stats into the cached fields and then calls the same update methods
    /// the events use. The cached current HP equals the value passed in, so this first call never
    /// triggers AddHp.
    /// </summary>
    private void InitMainInfo() {
        m_maxHp = m_mainPlayer.m_info.m_maxHP;
        m_maxMp = m_mainPlayer.m_info.m_maxMP;

        m_currentHp = m_mainPlayer.m_info.m_HP;
        m_currentMp = m_mainPlayer.m_info.m_MP;

        m_currentLevel = m_mainPlayer.m_info.m_level;
        m_vipLevel = m_mainPlayer.m_info.VipLevel;

        m_fightValue.text = m_mainPlayer.m_info.m_fightIngcapacity.ToString();

        for (int i = 0; i < m_stateModel.Length; i++) {
            // PK state s matches the entry at index s - 1. If the state matches no entry, the
            // marker, sprite and labels keep their earlier values.
            if (m_mainPlayer.m_info.m_pkState.Equals(i + 1)) {
                m_statecurrent.transform.parent = m_stateModel[i].transform;
                m_statecurrent.transform.localScale = Vector3.one;
                m_statecurrent.transform.localPosition = Vector3.zero;
                m_stateValue.spriteName =
                    SingleInstance<Helpers>.instance.GetPkStateString(m_mainPlayer.m_info.m_pkState);
                m_stateText.text =
                    SingleInstance<Helpers>.instance.GetPkStateText(m_mainPlayer.m_info.m_pkState);
                m_stateLabel.text =
                    m_stateTextDic[m_mainPlayer.m_info.m_pkState];
            }
        }

        // Career 1 and 2 each get their own portrait sprite, and any other value gets the third.
        // All three use the same offset.
        if (Helpers.playerInfo.m_career.Equals(1)) {
            m_head.spriteName = "icon_zhanshitouxiang";
            m_head.transform.localPosition = new Vector3(-3, 20, 0);
        } else if (Helpers.playerInfo.m_career.Equals(2)) {
            m_head.spriteName = "icon_fashitouxiang";
            m_head.transform.localPosition = new Vector3(-3, 20, 0);
        } else {
            m_head.spriteName = "icon_daoshitouxiang";
            m_head.transform.localPosition = new Vector3(-3, 20, 0);
        }

        // Resizes the sprite to the native size of the newly chosen image.
        m_head.MakePixelPerfect();

        m_name.text = m_mainPlayer.m_info.m_name;

        ChangeHpInfo(m_currentHp, m_maxHp);
        ChangeMpInfo(m_currentMp, m_maxMp);
        ChangeLevel(m_currentLevel);
    }

    /// <summary>
    /// The parameter is unused; the label always shows the cached field.
    /// </summary>
    private void ChangeLevel(int _nowLevel) {
        m_level.text = m_currentLevel.ToString();
    }

    private void ChangeFightValue(int _fight) {
        m_fightValue.text = _fight.ToString();
    }

    /// <summary>
    /// Updates the cached max HP, forwards any HP gain to the bound object, and then refreshes the
    /// label and the bar.
    /// </summary>
    private void ChangeHpInfo(int _nowHp, int _maxHp) {
        if (!m_maxHp.Equals(_maxHp)) {
            m_maxHp = _maxHp;
        }

        // Only an increase is forwarded. For example, a cached value of 80 and a new value of 120
        // calls AddHp(40), while a drop to 60 forwards nothing.
        if (_nowHp > m_currentHp) {
            // The main player is fetched again here because Start may have failed to set it.
            if (m_mainPlayer == null) {
                m_mainPlayer = MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control;
            }
            if (m_mainPlayer.m_bind != null) {
                m_mainPlayer.m_bind.AddHp(_nowHp - m_currentHp);
            }
        }

        m_hpValue.text = _nowHp.ToString();
        // Overwritten only after the difference above has been computed from the old value.
        this.m_currentHp = _nowHp;
        ChangeHp(m_currentHp);
    }

    private void ChangeMpInfo(int _nowMp, int _maxMp) {
        if (!m_maxMp.Equals(_maxMp)) {
            m_maxMp = _maxMp;
        }
        m_mpValue.text = _nowMp.ToString();
        m_currentMp = _nowMp;
        ChangeMp(m_currentMp);
    }

    /// <summary>
    /// A max of 0 fills the bar completely, which avoids division by zero. Otherwise the fill is a
    /// float ratio, so 50 out of 200 gives 0.25.
    /// </summary>
    private void ChangeHp(int _nowHp) {
        if (0 == m_maxHp || (_nowHp / m_maxHp) > 1) {
            m_hp.fillAmount = 1f;
        }
        else {
            m_hp.fillAmount = (float)_nowHp / (float)m_maxHp;
        }
    }

    /// <summary>
    /// Same fill rule as ChangeHp, using the MP fields.
    /// </summary>
    private void ChangeMp(int _nowMp) {
        if (0 == m_maxMp || (_nowMp / m_maxMp) > 1) {
            m_mp.fillAmount = 1f;
        }
        else {
            m_mp.fillAmount = (float)_nowMp / (float)m_maxMp;
        }
    }

    /// <summary>
    /// The flag at position i shows or hides state entry i, and a missing flag hides it. Visible
    /// entries stack downward from y 4.2 in 60-unit steps, and the background grows to match.
    /// </summary>
    private void StateRefresh(params bool[] args) {
        int count = 0;
        for (int i = 0; i < m_stateModel.Length; i++) {
            if (i < args.Length && args[i]) {
                m_stateModel[i].SetActive(true);
                // For example, with flags (false, false, true, true, false) entries 2 and 3 sit at
                // y 4.2 and -55.8, and the count reaches 2.
                m_stateModel[i].transform.localPosition = new Vector3(66, 4.2f - 60f * (count++), 0);
            }
            else {
                m_stateModel[i].SetActive(false);
            }
        }
        UISprite sprite = m_stateChose.transform.FindChild("back").GetComponent<UISprite>();
        // Background height is 20 + 60 per visible entry, so two entries give 140.
        sprite.height = 20 + 60 * count;
    }

    /// <summary>
    /// Players below the protection level get a message and the list stays closed. Feast,
    /// SandCityWar and TeamTower also show a message and return before the toggle.
    /// </summary>
    public void OpenStateChose(GameObject sender) {
        if (MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.Info.m_level <
            Helpers.globalVariable.m_newProtectLevel) {
                SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(901071));
            return;
        }

        // Uses the same map-type layout as StateShowSet, so the two switches need to stay in step.
        switch (SceneHelper.s_currentMapType) {
            case Map_Type.KungFu:
            case Map_Type.SpecialCopy:
                StateRefresh(false, false, true, true, false);
                break;
            case Map_Type.Feast:
            case Map_Type.SandCityWar:
            case Map_Type.TeamTower:
                SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(70347));
                return;
			case Map_Type.Chariot:
			case Map_Type.MultPlayer:
			case Map_Type.CampBattle:
			case Map_Type.Fam:
			case Map_Type.BattleBoss:
			case Map_Type.ExorciseDemons:
			case Map_Type.FairyLand:
			case Map_Type.Guide:
			case Map_Type.FamTreasure:
			case Map_Type.PlayerHouse:
			case Map_Type.IsleFortress:
			case Map_Type.WarOfLegion:
			case Map_Type.FightLand:
			case Map_Type.EliteSandCity:
			case Map_Type.SandCityNew:
			case Map_Type.AdventureContract:
			case Map_Type.PrisonBreak:
			case Map_Type.Siege:
			case CommonEnum.Map_Type.StorageCity:
			case Map_Type.AllMapType:
			case Map_Type.None:
			default:
                StateRefresh(true, true, true, true, true);
                break;
        }

        // Flips the list's visibility, so the same method both opens and closes it.
        m_stateChose.SetActive(!m_stateChose.activeSelf);
    }

    /// <summary>
    /// On FightLand maps the character panel is blocked with a message.
    /// </summary>
    private void OpenMainCharacter(GameObject sender) {
        if (SceneHelper.s_currentMapType.Equals(Map_Type.FightLand))
        {
            SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(800015));
            return;
        }

        AudioPlayHelper.PlaySFX(AudioSFXEnum.Btn);
        // Sends the bottom-buttons event with false plus a callback that opens the character panel
        // on its attribute view.
        UIEventManager.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, () => {
            SingleInstance<UIManager>.instance.OpenUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal).ShowAttribute();
        });
    }

    public void VipBtnCallBack() {
        // Clears the UI manager's state before opening the VIP panel on its privilege view.
        SingleInstance<UIManager>.instance.ClearState();
        SingleInstance<UIManager>.instance.OpenUI<UIVipPrepaid>(PanelShowStyle.CenterScaleBigNomal).ShowVIPPanel(VIPShowType.Privilege);
    }

    /// <summary>
    /// Works out the chosen state as index + 1 of the clicked entry, sends it to the map server,
    /// and closes the list through the toggle.
    /// </summary>
    public void StateChoseModel(GameObject sender) {
        int i = 1;
        for (int j = 0; j < m_stateModel.Length; j++) {
            if (sender.Equals(m_stateModel[j])) {
                i = j + 1;
                // State 3 needs a guild. Without one, a message is shown and nothing is sent.
                if (i.Equals(3) && !SingleInstance<GuildInfo>.instance.m_haveGuild) {
                    SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(930131));
                    return;
                }
                c2gs_change_pk_state protodata = new c2gs_change_pk_state();
                protodata.pk_state = i;
                SingleInstance<MapServer>.instance.Send(protodata, GameCode.cmd_c2gs_change_pk_state);
                // Calls the toggle with a null sender. The level and map checks in OpenStateChose
                // run again before the list flips.
                OpenStateChose(null);
            }
        }
    }

    /// <summary>
    /// Moves the current-state marker to the matching entry and updates the sprite and both labels.
    /// State values with no entry leave the panel unchanged.
    /// </summary>
    private void StateChangeEvent(int state) {
        for (int i = 0; i < m_stateModel.Length; i++) {
            if (state.Equals(i + 1)) {
                m_statecurrent.transform.parent = m_stateModel[i].transform;
                m_statecurrent.transform.localScale = Vector3.one;
                m_statecurrent.transform.localPosition = Vector3.zero;
                m_stateValue.spriteName = SingleInstance<Helpers>.instance.GetPkStateString(state);
                m_stateLabel.text = m_stateTextDic[state];
                m_stateText.text = SingleInstance<Helpers>.instance.GetPkStateText(state);
            }
        }
    }
}
