/*
 * Keeps the main character's client-side state. The full property message fills it in Init, and
 * later fight-property and money messages overwrite parts of it. The constructor creates new info,
 * equipment and item containers but takes the shared MainCharacterSkills instance. Most updates
 * end by raising UIEventManager events, so UI that listens for them reads the new values from this
 * object. FightPropertyChange and MoneyChange work out differences against the stored values, so
 * those values must be written after the comparison and not before.
 */
using System.Collections.Generic;
using SingleInstance;
using ProtoNetWorkMessage;

    /// <summary>
    /// 主角信息管理
    /// </summary>
    public class PlayerData
    {
        /// <summary>
        /// 基本属性
        /// </summary>
        public GamePlayerInfo m_info;
        /// <summary>
        /// 技能
        /// </summary>
        public MainCharacterSkills m_skill;
        /// <summary>
        /// 装备
        /// </summary>
        public EquipMents m_equips;
        /// <summary>
        /// 道具items
        /// </summary>
        public ItemManager m_items;
        /// <summary>
        /// 货币
        /// </summary>
        public int m_gold;
        /// <summary>
        /// MoneyChange maps money_type 1 to m_coin, 2 to m_gold, 3 to m_bindCoin and 4 to
        /// m_bindGold, and replaces the stored amount with the server's total.
        /// </summary>
        public int m_bindGold;
        public int m_coin;
        public int m_bindCoin;
        /// <summary>
        /// 联盟
        /// </summary>
        public string m_leagueName;
        /// <summary>
        /// （红名与恶名）0：白名 1：红名 2：恶名
        /// </summary>
        public int m_pkState;
        /// <summary>
        /// Written from message.pk in Init only; no other shown method changes it.
        /// </summary>
        public int m_pkValue;
        /// <summary>
        /// Max物理攻击
        /// </summary>
        public int m_maxPhyAttack;
        /// <summary>
        /// Min物理攻击
        /// </summary>
        public int m_minPhyAttack;
        /// <summary>
        /// Max法术攻击
        /// </summary>
        public int m_maxMagAttack;
        /// <summary>
        /// Min法术攻击
        /// </summary>
        public int m_minMagAttack;
        /// <summary>
        /// Max道术攻击
        /// </summary>
        public int m_maxDowAttack;
        /// <summary>
        /// 道术最小攻击
        /// </summary>
        public int m_minDowAttack;
        /// <summary>
        /// 物理防御
        /// </summary>
        public int m_phyDefence;
        /// <summary>
        /// 魔法防御
        /// </summary>
        public int m_magDefence;
        /// <summary>
        /// 闪避
        /// </summary>
        public int m_dodge;
        /// <summary>
        /// 命中
        /// </summary>
        public int m_hit;
        /// <summary>
        /// 暴击
        /// </summary>
        public int m_crit;
        /// <summary>
        /// 暴击伤害
        /// </summary>
        public int m_critDamage;
        /// <summary>
        /// 抗暴伤害
        /// </summary>
        public int m_resist;
        /// <summary>
        /// 韧性
        /// </summary>
        public int m_ductility;
        /// <summary>
        /// 吸血
        /// </summary>
        public int m_suck;
        /// <summary>
        /// 攻击速度
        /// </summary>
        public int m_attackSpeed;
        /// <summary>
        /// 反弹伤害
        /// </summary>
        public int m_rebound;
        /// <summary>
        /// 忽视防御
        /// </summary>
        public int m_ignoreDef;

        /// <summary>
        /// Set only in Init.
        /// </summary>
        public int m_honor;

        /// <summary>
        /// Backing field for VipLevel; write through the property so the refresh event fires.
        /// </summary>
        private int vipLevel;
        public int m_totalGold;//历史累计充值金额，单位 元
        /// <summary>
        /// Backing field for DoubleSingle, which reads and writes it with no side effects.
        /// </summary>
        private int m_doubleSigle;
        //翅膀强化总等级
        public int m_wingLevelValue;

        /// <summary>
        /// m_skill points to the shared MainCharacterSkills singleton, so any other PlayerData
        /// would share the same skill object.
        /// </summary>
        public PlayerData()
        {
            m_info = new GamePlayerInfo();
            m_skill = MainCharacterSkills.instance;
            m_equips = new EquipMents();
            m_items = new ItemManager();
        }

        public int DoubleSingle {
            get {
                return m_doubleSigle;
            }
            set {
                m_doubleSigle = value;
            }
        }


        //月卡集合
        private Dictionary<int,int> monthCard = new Dictionary<int, int>();
        /// <summary>
        /// Rebuilds the month-card map from scratch, keyed by card type with days left as the
        /// value. An empty list leaves it empty, and Dictionary.Add throws if one message repeats a
        /// type.
        /// </summary>
        public void InitMonth(gs2c_time_card_info info) {
            monthCard.Clear();
            for (int i = 0; i < info.time_card_infos.Count; i++) {
                monthCard.Add(info.time_card_infos[i].type, info.time_card_infos[i].left_day);
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so callers see later InitMonth rebuilds and can
        /// change its contents.
        /// </summary>
        public Dictionary<int, int> CardInfo {
            get { return monthCard; }
        }

        public int VipLevel {
            get {
                return vipLevel;
            }
            // The setter raises FunctionLimitRef on every assignment, even when the level does not
            // change.
            set {
                vipLevel = value;
                UIEventManager.instance.OnEvent(UIEventEnum.FunctionLimitRef);
            }
        }

        /// <summary>
        /// 游戏人物属性初始化
        /// </summary>
        /// <param name="message"></param>
        public void Init(gs2c_player_property message)
        {
            // Info, skills and equipment are each filled from the same full property message
            // before the money and combat fields below.
            m_info.SetInfo(message);
            m_skill.InitSkill(message);
            m_equips.Init(message);

            m_info.SetInfo(message);
            m_items.CurGridNum = message.grid_num;
            m_items.CurBoxNum = message.warehouse_num;
            
            m_gold = message.gold;
            m_bindGold = message.bind_gold;
            m_coin = message.coin;
            m_bindCoin = message.bind_coin;
            // Assigned through the property so FunctionLimitRef fires; VIPHelper is told about the
            // same level further down.
            VipLevel = message.vip_level;

            m_totalGold = message.total_gold;
           
            m_leagueName = message.league_name;
            m_pkState = message.pk_state;
            m_pkValue = message.pk;

            m_maxPhyAttack = message.phy_attack_top;
            m_minPhyAttack = message.phy_attack_bottom;
            m_maxMagAttack = message.magic_attack_top;
            m_minMagAttack = message.magic_attack_bottom;
            m_maxDowAttack = message.dow_attack_top;
            m_minDowAttack = message.dow_attack_bottom;

            m_phyDefence = message.phy_defence;
            m_magDefence = message.magic_defence;

            m_dodge = message.dodge;
            m_hit = message.hit;
            m_crit = message.crit;
            m_critDamage = message.crit_damage;
            m_resist = message.resist;
            m_ductility = message.ductility;
            m_suck = message.suck;
            m_attackSpeed = message.attack_speed;
            m_rebound = message.rebound;
            m_ignoreDef = message.ignore_def;
            // The fight value is stored in m_info first, and the event below sends that stored
            // value.
            m_info.m_fightIngcapacity = message.fight;
            m_honor = message.honor;
            UIEventManager.instance.OnEvent<int>(UIEventEnum.MainPlayerFightingChange, m_info.m_fightIngcapacity);

            // This display setting comes from the locally saved screenNumLevel cast to
            // SettingTogType, not from the server message.
            GameGlobalData.instance.ShowPlayerType = (SettingTogType)LocallySaveFile.instance.screenNumLevel;
            VIPHelper.instance.VipChange(message.vip_level);
            TeamManager.instance.ChangeAutoState(message.team_set);
        }

        /// <summary>
        /// Handles a combat-stat update: forwards it to MessageProperties, shows the fighting-power
        /// popup if the value differs from the stored one, then copies every stat and derives
        /// attack and animation speed.
        /// </summary>
        public void FightPropertyChange(gs2c_player_fight_property message)
        {
            MessageProperties.instance.FightPropertyChange(message);
            // The old m_fightIngcapacity is still in place here because it is only overwritten
            // further down; moving that write above this check would stop the popup and the
            // activity check.
            if (m_info.m_fightIngcapacity != message.fight)
            {
                // Reuses an open UIFightingChange panel, or opens one, and passes the new value
                // and then the old value.
                if (UIManager.instance.GetUI<UIFightingChange>() == null)
                {
                    UIManager.instance.OpenUI<UIFightingChange>(PanelShowStyle.Nomal).ShowFighting(message.fight, m_info.m_fightIngcapacity);
                }
                else
                {
                    UIManager.instance.GetUI<UIFightingChange>().ShowFighting(message.fight, m_info.m_fightIngcapacity);
                }
                ActivityManager.instance.CheckByFighting(message.fight);
            }
            m_maxPhyAttack = message.phy_attack_top;
            m_minPhyAttack = message.phy_attack_bottom;
            m_maxMagAttack = message.magic_attack_top;
            m_minMagAttack = message.magic_attack_bottom;
            m_maxDowAttack = message.dow_attack_top;
            m_minDowAttack = message.dow_attack_bottom;

            m_phyDefence = message.phy_defence;
            m_magDefence = message.magic_defence;

            m_dodge = message.dodge;
            m_hit = message.hit;
            m_crit = message.crit;
            m_critDamage = message.crit_damage;
            m_resist = message.resist;
            m_ductility = message.ductility;
            m_suck = message.suck;
            m_attackSpeed = message.attack_speed;
            m_rebound = message.rebound;
            m_ignoreDef = message.ignore_def;


            // Stored only after the comparison above, so the next message compares against this
            // value.
            m_info.m_fightIngcapacity = message.fight;
            m_info.m_attackSpeed = message.attack_speed;
            // Uses the attack speed just copied and the level squared. For speed 500 and level 10:
            // (500+100)*3+1000 = 2800, 500/2800 ≈ 0.1786, per-attack factor ≈ 1/1.1786 ≈ 0.848.
            // Speed 0 gives exactly 1.
            m_info.m_attackSpeedPer = 1f / (1f + m_attackSpeed * 1.0f / ((m_attackSpeed + m_info.m_level * m_info.m_level) * 3 + 1000));
            // Reciprocal of the factor, i.e. 1 + speed/denominator; about 1.18 in the example
            // above.
            m_info.m_animationSpeed = 1f / m_info.m_attackSpeedPer;

            //玩家属性刷新
            UIEventManager.instance.OnEvent<PlayerData>(UIEventEnum.MainPlayerPropertyChange, GameGlobalData.instance.playerData);

            // Property listeners are notified before the fighting-value listeners.
            UIEventManager.instance.OnEvent<int>(UIEventEnum.MainPlayerFightingChange, m_info.m_fightIngcapacity);
        }
        /// <summary>
        /// 货币变动
        /// </summary>
        /// <param name="message"></param>
        public void MoneyChange(gs2c_money_changed message)
        {
            // Language entry 1023 is used as a format template only for decreases; increases join
            // the prefix text and the amount directly.
            string tem = LanguageManager.Instance.GetValueById(1023);
            float num = 0f;
            // A positive difference counts as a gain. The else branch also covers no change, so an
            // unchanged total still posts a message with amount 0. Example: m_coin 100 and a new
            // value of 70 posts the decrease text with 30, then m_coin becomes 70.
            switch (message.money_type)
            {
                case 1:
                    if (message.money_value - m_coin > 0)
                    {
                        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.instance.GetLanguageString(70432) + (message.money_value - m_coin));
                        num = message.money_value - m_coin;
                    }
                    else
                    {
                        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, string.Format(tem, Helpers.instance.GetLanguageString(70433) + (m_coin - message.money_value)));
                        num = m_coin - message.money_value;
                    }
                    m_coin = message.money_value;
                    break;
                case 2:
                    if (message.money_value - m_gold > 0)
                    {
                        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.instance.GetLanguageString(950186) + (message.money_value - m_gold));
                        num = message.money_value - m_gold;
                    }
                    else
                    {
                        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, string.Format(tem, Helpers.instance.GetLanguageString(950192) + (m_gold - message.money_value)));
                        num = m_gold - message.money_value;
                    }
                    m_gold = message.money_value;
				// Every gold change, up or down, raises the Offer_Spend task broadcast with the
				// fixed id 80000010 and sends the new gold total to the lottery listeners.
				UITaskBroadcastEvent.instance.OnEvent<int>(TaskBroadcast.Offer_Spend, 80000010);
                UIEventManager.instance.OnEvent<int>(UIEventEnum.Lottery_GoldUpdate, m_gold);
                    break;
                case 3:
                    if (message.money_value - m_bindCoin > 0)
                    {
                        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.instance.GetLanguageString(950187) + (message.money_value - m_bindCoin));
                        num = message.money_value - m_bindCoin;
                    }
                    else
                    {
                        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, string.Format(tem, Helpers.instance.GetLanguageString(950193) + (m_bindCoin - message.money_value)));
                        num = m_bindCoin - message.money_value;
                    }
                    m_bindCoin = message.money_value;
                    // A bind-coin change raises the wing, medal, intensify, start-up, stone,
                    // equipment, skill bottom and skill reminder events; the skill bottom reminder
                    // carries TipsManager.HavCanSkillUp.
                    UIEventManager.instance.OnEvent(UIEventEnum.WingReminder);
                    UIEventManager.instance.OnEvent(UIEventEnum.MedalReminder);
                    UIEventManager.instance.OnEvent(UIEventEnum.IntensifyReminder);
                    UIEventManager.instance.OnEvent(UIEventEnum.StartUpReminder);
                    UIEventManager.instance.OnEvent(UIEventEnum.StoneUpReminder);
                    UIEventManager.instance.OnEvent(UIEventEnum.EquipIsCanUp);
                    UIEventManager.instance.OnEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, BottomRemindType.Skill, TipsManager.instance.HavCanSkillUp);
                    UIEventManager.instance.OnEvent(UIEventEnum.SkillReminder);
                    break;
                case 4:
                    if (message.money_value - m_bindGold > 0)
                    {
                        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.instance.GetLanguageString(950194) + (message.money_value - m_bindGold));
                        num = message.money_value - m_bindGold;
                    }
                    else
                    {
                        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, string.Format(tem, Helpers.instance.GetLanguageString(950188) + (m_bindGold - message.money_value)));
                        num = m_bindGold - message.money_value;
                    }
                    m_bindGold = message.money_value;
                    break;
            }
            // Raised after any money message, including unknown types where no field changed.
            UIEventManager.instance.OnEvent<PlayerData>(UIEventEnum.MainPlayerMoneyChange, this);
        }
    }
