using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Game-wide helpers and the small bits of client state many screens share.
/// </summary>
public class Helpers : SingleInstance<Helpers>
{
    public const int secondOfMinute = 60;
    public const int secondOfhour = 3600;
    public const int secondOfDay = 86400;

    /// <summary>
    /// Slots of the bag.
    /// </summary>
    public static int MAX_PACKAGE = 200;

    #region player and bag
    public static PlayerData playerData
    {
        get { return SingleInstance<GameGlobalData>.instance.playerData; }
    }

    public static GamePlayerInfo playerInfo
    {
        get { return playerData.m_info; }
    }

    public static int level
    {
        get { return playerInfo.m_level; }
    }

    /// <summary>
    /// The global settings row of the GlobalVariable table.
    /// </summary>
    public static GlobalVariableDef globalVariable
    {
        get { return SingleInstance<GlobalVariableDefManager>.instance.GetDataByID(1); }
    }

    /// <summary>
    /// Highest level the server lets players reach: the last level of the experience table.
    /// </summary>
    public int curServerLvLimit
    {
        get
        {
            int max = 0;
            foreach (int lv in SingleInstance<PlayerExpDefManager>.instance.data.Keys)
                max = Mathf.Max(max, lv);
            return max;
        }
    }

    /// <summary>
    /// Experience scrolls used today.
    /// </summary>
    public int ExpScrollUseCount = 0;

    /// <summary>
    /// What the left side of the bag shows (character, warehouse, ...).
    /// </summary>
    public PackageLeftMenu CURRENT_PACKAGELEFT = PackageLeftMenu.Menu_Character;

    /// <summary>
    /// The bag was opened from the shop, so selling happens there.
    /// </summary>
    public bool IsOpenBagShop = false;

    /// <summary>
    /// Player level and gold that open each row of five locked bag slots.
    /// </summary>
    public List<int> openBagLv
    {
        get { return new List<int>(globalVariable.m_openGridLv); }
    }

    public List<int> openBagGold
    {
        get { return new List<int>(globalVariable.m_openGridGold); }
    }

    /// <summary>
    /// How many of this item the bag holds.
    /// </summary>
    public static int GetPileNumber(int itemID)
    {
        return playerData.m_items.GetPackageIDItemNum(itemID);
    }

    /// <summary>
    /// True when the bag has fewer than need free slots; tip also says so to the player.
    /// </summary>
    public static bool BagIsFull(int need, bool tip = false)
    {
        ItemManager items = playerData.m_items;
        bool full = items.CurGridNum - items.ItemCount < need;
        if (full && tip)
            SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Language(BAG_FULL_TEXT));
        return full;
    }

    /// <summary>
    /// Grows a list of view items to at least count by cloning its first item beside it; the clones
    /// are active when active is set. Items past count stay for the caller to reset or hide.
    /// </summary>
    public static void Constitute<T>(ref List<T> list, int count, bool active = true) where T : Component
    {
        Constitute(ref list, count, active, null);
    }

    /// <summary>
    /// Constitute whose clones go under grid, which then lays them out.
    /// </summary>
    public static void Constitute<T>(ref List<T> list, int count, UIGrid grid) where T : Component
    {
        Constitute(ref list, count, true, grid);
    }

    private static void Constitute<T>(ref List<T> list, int count, bool active, UIGrid grid) where T : Component
    {
        if (list == null)
        {
            list = new List<T>();
        }
        if (list.Count == 0 || list[0] == null)
        {
            return;
        }
        T template = list[0];
        Transform parent = grid != null ? grid.transform : template.transform.parent;
        while (list.Count < count)
        {
            GameObject clone = (GameObject)UnityEngine.Object.Instantiate(template.gameObject);
            clone.name = template.name + list.Count;
            clone.transform.parent = parent;
            clone.transform.localPosition = Vector3.zero;
            clone.transform.localScale = Vector3.one;
            clone.SetActive(active);
            list.Add(clone.GetComponent<T>());
        }
        if (grid != null)
        {
            grid.repositionNow = true;
        }
    }

    /// <summary>
    /// BagIsFull for a set of items (a slot each).
    /// </summary>
    public static bool BagIsFull(List<PropData> props, bool tip = false)
    {
        return BagIsFull(props == null ? 0 : props.Count, tip);
    }

    /// <summary>
    /// BagIsFull for one item.
    /// </summary>
    public static bool BagIsFull(PropData prop, bool tip = false)
    {
        return BagIsFull(prop == null ? 0 : 1, tip);
    }

    /// <summary>
    /// Language id of the full bag message.
    /// </summary>
    public const int BAG_FULL_TEXT = 70008;

    /// <summary>
    /// True when the bag holds a box the player can open now (the bag button's reminder).
    /// </summary>
    public static bool BagHaveRewordItem()
    {
        foreach (Item item in playerData.m_items.GetPackageTypeItem(ITEM_TYPE.CHEST_ITEM))
        {
            if (item.UseLevel <= level)
                return true;
        }
        return false;
    }
    #endregion

    /// <summary>
    /// Potions best first: the higher use level, then the higher item id.
    /// </summary>
    public static int Compare(Item a, Item b)
    {
        int byLevel = b.EquipLevel.CompareTo(a.EquipLevel);
        return byLevel != 0 ? byLevel : b.ItemID.CompareTo(a.ItemID);
    }

    #region item display
    private static readonly string[] s_qualityColors = { "FFFFFF", "FFFFFF", "00FF00", "00B4FF", "C800FF", "FFA500", "FF0000", "FFD700" };

    /// <summary>
    /// The text in its quality's colour ("[00FF00]name[-]" for green); a label given shows it.
    /// </summary>
    public string GetStringByQuality(string text, int quality = 1, UILabel label = null)
    {
        string color = s_qualityColors[Mathf.Clamp(quality, 0, s_qualityColors.Length - 1)];
        string result = "[" + color + "]" + text + "[-]";
        if (label != null)
            label.text = result;
        return result;
    }

    /// <summary>
    /// Sprite of the frame of an item cell of this quality.
    /// </summary>
    public string GetQualityIconName(int quality)
    {
        return "quality_" + quality;
    }

    /// <summary>
    /// Name of a career (texts 20011 on); for 0, an item every career may use, text 20000.
    /// </summary>
    public string GetOccupationString(int career)
    {
        return career >= 0 && career <= (int)CommonEnum.Career_Type.Assassin ? Language(career == 0 ? 20000 : Define.ID_CareerWarrior - 1 + career) : string.Empty;
    }

    /// <summary>
    /// Model a career wears with nothing equipped.
    /// </summary>
    public string AccordingCareerGetModelName(int career)
    {
        switch (career)
        {
            case 1: return CONST.ZSINIT_MODEL;
            case 2: return CONST.FSINIT_MODEL;
            case 3: return CONST.DSINIT_MODEL;
            case 4: return CONST.CKINIT_MODEL;
            default: return string.Empty;
        }
    }

    /// <summary>
    /// Sprite of the camp's badge.
    /// </summary>
    /// <summary>
    /// Name of the shared UI sprite number id (sprite_ID in the common atlas).
    /// </summary>
    public static string SpriteName(int id)
    {
        return "sprite_" + id;
    }

    /// <summary>
    /// PK value ranges, inclusive [min, max]: the first is a normal name, the second a red one
    /// (GlobalVariableDef.m_pkInterval, "min,max;min,max").
    /// </summary>
    public List<int[]> PkValueInterval
    {
        get
        {
            List<int[]> list = new List<int[]>();
            GlobalVariableDef def = globalVariable;
            if (def == null || string.IsNullOrEmpty(def.m_pkInterval))
            {
                return list;
            }
            foreach (string pair in def.m_pkInterval.Split(';'))
            {
                list.Add(NormalDecodeToInt(pair, ','));
            }
            return list;
        }
    }

    public static string GetCamp(int camp)
    {
        return "camp_" + camp;
    }

    /// <summary>
    /// The attribute id a gem hole of this type gives.
    /// </summary>
    private static int StoneAttribute(Item_Stone_Type type)
    {
        int[] attributes = { 0, 2, 6, 8, 10, 12, 13, 14, 15, 26, 28, 19 };
        return (int)type < attributes.Length ? attributes[(int)type] : 0;
    }

    /// <summary>
    /// Text of a gem hole of this type: the attribute its gems give, the unopened hole's text for
    /// NONE.
    /// </summary>
    public string GetStoneAttributeByType(Item_Stone_Type type)
    {
        return type == Item_Stone_Type.NONE ? GetLanguageString(950400) : GetAttributeStringByType(StoneAttribute(type));
    }

    /// <summary>
    /// Sprite of the background of a gem hole of this type.
    /// </summary>
    public string GetStoneBackNameByType(Item_Stone_Type type)
    {
        return "stone_back_" + (int)type;
    }

    /// <summary>
    /// Shows an equipment cell's strengthen effect (a child "StrengEffect") while the piece is
    /// strengthened; 0 takes it away.
    /// </summary>
    public void StrengLevelShowParticle(int strongLevel, GameObject cell, long itemID)
    {
        Transform effect = cell.transform.Find(STRENG_EFFECT);
        if (effect == null)
        {
            if (strongLevel <= 0)
                return;
            effect = new GameObject(STRENG_EFFECT).transform;
            effect.parent = cell.transform;
            effect.localPosition = Vector3.zero;
            effect.gameObject.AddComponent<ParticleRenderQueue>();
        }
        effect.gameObject.SetActive(strongLevel > 0);
    }

    private const string STRENG_EFFECT = "StrengEffect";

    /// <summary>
    /// A cost "id,count" or "id,count;id,count" as its first and second material (0 for none).
    /// </summary>
    public static void GetMaterialID(string cost, out int leftID, out int rightID, out int leftNum, out int rightNum)
    {
        leftID = rightID = leftNum = rightNum = 0;
        string[] materials = SingleInstance<Helpers>.instance.NormalDecode(cost);
        if (materials.Length > 0)
        {
            int[] left = SingleInstance<Helpers>.instance.NormalDecodeToInt(materials[0], ',');
            leftID = left[0];
            leftNum = left.Length > 1 ? left[1] : 0;
        }
        if (materials.Length > 1)
        {
            int[] right = SingleInstance<Helpers>.instance.NormalDecodeToInt(materials[1], ',');
            rightID = right[0];
            rightNum = right.Length > 1 ? right[1] : 0;
        }
    }

    /// <summary>
    /// Time left until an expiry given in server seconds.
    /// </summary>
    public static string ExpireTime(long expire)
    {
        return TimeUtility.TimeToChineseString(expire - serverTime);
    }
    #endregion

    /// <summary>
    /// Text of a language id.
    /// </summary>
    public static string Language(int id)
    {
        return SingleInstance<LanguageManager>.instance.GetValueById(id);
    }

    /// <summary>
    /// Text of a Define pair { id, text }: the language data's text of the id, the pair's own
    /// text when the data has none.
    /// </summary>
    public static string Language(string[] idAndText)
    {
        int id = int.Parse(idAndText[0]);
        string text = Language(id);
        return text == id.ToString() && idAndText.Length > 1 ? idAndText[1] : text;
    }

    public string GetLanguageString(int id)
    {
        return Language(id);
    }

    /// <summary>
    /// Server time in seconds.
    /// </summary>
    public static long serverTime
    {
        get { return MonoSingleInstanceDontDestroy<WinMain>.instance.ServerTime / 1000; }
    }

    /// <summary>
    /// Game time in seconds (the engine's frame time).
    /// </summary>
    public static float time
    {
        get { return Time.time; }
    }

    /// <summary>
    /// The start of server time (1970-01-01 00:00 GMT) in the device's time zone: adding
    /// serverTime seconds gives the local date and time.
    /// </summary>
    public static DateTime GMT
    {
        get { return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime(); }
    }

    /// <summary>
    /// The offline reward's settings (row 1 of the OfflineExp table).
    /// </summary>
    public static OfflineExpDef offlineExp
    {
        get { return SingleInstance<OfflineExpDefManager>.instance.GetDataByID(1); }
    }

    #region client state
    public bool IsApptionDead = false;
    public bool m_isJoykeyPress = false;
    public int batteryValue = 100;
    /// <summary>
    /// Map line the player is on, the map's line count, the line asked for, and each line's load.
    /// </summary>
    public int CurrentLines = 0;
    public int LinesMax = 0;
    public int NextLines = 0;
    public Dictionary<int, int> m_lineStates = new Dictionary<int, int>();
    public bool IsChangeMap = false;
    public bool IsBeginFight = false;
    public bool b_openfirstpay = false;
    public MainCharacterPkPattern MainPkModel;
    public int NpcMapID = 0;
    /// <summary>
    /// Cooldowns shown on the skill wheel, one per skill.
    /// </summary>
    public List<CoolLocal> coolLocal = new List<CoolLocal>();
    /// <summary>
    /// Server ids of the equipped items.
    /// </summary>
    public List<long> equipNum
    {
        get
        {
            List<long> ids = new List<long>();
            foreach (EquipMent equip in playerData.m_equips.m_equips)
            {
                if (equip.m_Item != null)
                    ids.Add(equip.m_Item.ID);
            }
            return ids;
        }
    }
    public bool IsOpenBookShop = false;
    public bool IsCurrentShop = false;
    public bool IsKeepShopScroll = false;
    public bool SandState = false;
    public bool isOpenRechargeRanking = false;
    /// <summary>
    /// Locks chosen in the refining and gem-recast panels, and their maxima.
    /// </summary>
    public int CurrentLockNum = 0;
    public int CurrentLockMax = 0;
    public int CurRecostLockNum = 0;
    public int CurRecostLockMax = 0;
    /// <summary>
    /// Panel to come back to when the recharge page closes (set by OpenRecharge or a push
    /// notification).
    /// </summary>
    public string pushPanel = string.Empty;
    #endregion

    /// <summary>
    /// Equipment for the smithing lists: worn pieces first, then empty slots, each in slot order.
    /// </summary>
    public List<SmithEquipNodeData> SortEquipment(List<SmithEquipNodeData> list)
    {
        List<SmithEquipNodeData> sorted = new List<SmithEquipNodeData>(list);
        sorted.Sort((a, b) =>
        {
            int emptyA = a.im == null ? 1 : 0;
            int emptyB = b.im == null ? 1 : 0;
            if (emptyA != emptyB)
                return emptyA - emptyB;
            return (a.em != null ? a.em.m_index : 0) - (b.em != null ? b.em.m_index : 0);
        });
        return sorted;
    }

    /// <summary>
    /// Opens the recharge page: asks the server for the packages (the answer opens the page) and
    /// keeps the panel to come back to when it closes ("" for none).
    /// </summary>
    public void OpenRecharge(string returnPanel)
    {
        pushPanel = returnPanel;
        MapServer.instance.Send(new ProtoNetWorkMessage.c2gs_get_pay_list(), ProtoNetWorkMessage.GameCode.cmd_c2gs_get_pay_list);
    }

    /// <summary>
    /// A career's name, as GetOccupationString gives it.
    /// </summary>
    public static string GetCareer(CommonEnum.Career_Type career)
    {
        return career >= 0 && career <= CommonEnum.Career_Type.Assassin ? instance.GetOccupationString((int)career) : career.ToString();
    }


    /// <summary>
    /// Styles a tab's label: the chosen colour for a selected tab, the plain one otherwise; a language
    /// id other than 0 also sets its text.
    /// </summary>
    public void SetLableAttribute(UILabel label, LabelStyle style, int languageId = 0)
    {
        if (languageId != 0)
            label.text = Language(languageId);
        bool selected = style == LabelStyle.TopTabSelect || style == LabelStyle.LeftTabSelect;
        label.color = selected ? Define.LabChoose : Define.LabNoChoose;
    }

    /// <summary>
    /// "a;b;c" to its entries (an empty string gives none).
    /// </summary>
    public string[] NormalDecode(string str)
    {
        if (string.IsNullOrEmpty(str))
            return new string[0];
        return str.Split(';');
    }

    /// <summary>
    /// "1001:5" to its numbers; separator ':' unless given.
    /// </summary>
    public int[] NormalDecodeToInt(string str, char separator = ':')
    {
        if (string.IsNullOrEmpty(str))
            return new int[0];
        string[] parts = str.Split(separator);
        List<int> values = new List<int>();
        foreach (string part in parts)
        {
            // A word keeps its place as 0: "reward_2" by '_' gives 0 and 2.
            int value;
            if (part.Trim() != string.Empty)
                values.Add(int.TryParse(part.Trim(), out value) ? value : 0);
        }
        return values.ToArray();
    }

    /// <summary>
    /// An instantiated object's name without the engine's "(Clone)" suffix.
    /// </summary>
    public static string DeleteClone(string name)
    {
        return name.Replace("(Clone)", string.Empty).Trim();
    }

    /// <summary>
    /// Splits num into piles of at most max: count gets the number of piles and the result is the
    /// size of the last one (250 by 99: 3 piles, last 52).
    /// </summary>
    public static int SegNum(int num, int max, out int count)
    {
        if (num <= 0 || max <= 0)
        {
            count = 0;
            return 0;
        }
        count = (num + max - 1) / max;
        return num - (count - 1) * max;
    }

    /// <summary>
    /// Name of an attribute id of the equipment tables (Attribute_Type): the text the code names
    /// the attribute by elsewhere, else text 950200 + the id.
    /// </summary>
    public string GetAttributeStringByType(int type)
    {
        return GetLanguageString(type < s_attributeTexts.Length && s_attributeTexts[type] != 0 ? s_attributeTexts[type] : 950200 + type);
    }

    // The text the code names each attribute by elsewhere, by attribute id (0: none).
    static readonly int[] s_attributeTexts = { 0, 0, 950001, 951013, 0, 0, 950002, 0, 950003, 0, 950004, 0, 950007, 950010, 950012, 950011, 950018, 950016, 0, 950008, 950019, 950095, 950017, 0, 0, 0, 950013, 950014, 950015 };

    #region main screen, map and NPC services
    /// <summary>
    /// Map the last fly-shoe trip was asked for.
    /// </summary>
    public int ShoesMapID;

    /// <summary>
    /// A fly-shoe trip to a map: the map is kept and send (the caller's request) goes out.
    /// </summary>
    public void ShoseFun(int mapId, System.Action send)
    {
        ShoesMapID = mapId;
        if (send != null)
            send();
    }

    /// <summary>
    /// Sprite of the attack mode (PK state 1 to 5) on the head info.
    /// </summary>
    public string GetPkStateString(int state)
    {
        return "icon_pk" + state;
    }

    /// <summary>
    /// Name of the attack mode (PK state 1 to 5; language ids 920800 to 920804).
    /// </summary>
    public string GetPkStateText(int state)
    {
        return Language(920800 + state - 1);
    }

    /// <summary>
    /// point turned by angle degrees around center.
    /// </summary>
    public static Vector2 RotatePoint(Vector2 center, float angle, Vector2 point)
    {
        float rad = angle * Mathf.Deg2Rad;
        float cos = Mathf.Cos(rad);
        float sin = Mathf.Sin(rad);
        Vector2 d = point - center;
        return new Vector2(center.x + d.x * cos - d.y * sin, center.y + d.x * sin + d.y * cos);
    }

    /// <summary>
    /// Longest duration of the particle systems under root, in seconds.
    /// </summary>
    public float ParticleSystemLength(Transform root)
    {
        float length = 0f;
        foreach (ParticleSystem ps in root.GetComponentsInChildren<ParticleSystem>(true))
        {
            if (ps.duration > length)
                length = ps.duration;
        }
        return length;
    }

    /// <summary>
    /// An NPC's services, "type,textId;type,textId" (NpcServices_Type and the language id of its
    /// label), in the order given.
    /// </summary>
    public Dictionary<byte, int> DecodeToNpcServices(string function)
    {
        Dictionary<byte, int> services = new Dictionary<byte, int>();
        foreach (string service in NormalDecode(function))
        {
            int[] pair = NormalDecodeToInt(service, ',');
            if (pair.Length > 0)
                services[(byte)pair[0]] = pair.Length > 1 ? pair[1] : 0;
        }
        return services;
    }
    #endregion

    /// <summary>
    /// The emoji the chat offers: code ("#05") to sprite ("B05"), the 84 the emoji panel lays out,
    /// known from the start so chat text that comes before the panel opens shows them.
    /// </summary>
    public Dictionary<string, string> EmojiData = Enumerable.Range(1, 84).ToDictionary(i => "#" + i.ToString("00"), i => "B" + i.ToString("00"));

    /// <summary>
    /// Chat text as a label shows it: each emoji tag the emoji panel inserted ("[#B05]") becomes
    /// its code ("#05"), which the label's emoji provider draws as the sprite.
    /// </summary>
    public string ChatText(string text)
    {
        if (string.IsNullOrEmpty(text))
            return string.Empty;
        foreach (KeyValuePair<string, string> emoji in EmojiData)
            text = text.Replace("[#" + emoji.Value + "]", emoji.Key);
        return text;
    }

    /// <summary>
    /// Asks the server to invite a player into the player's team.
    /// </summary>
    public static void InviteToTeam(long playerId)
    {
        ProtoNetWorkMessage.c2gs_invite_team msg = new ProtoNetWorkMessage.c2gs_invite_team();
        msg.player_id = playerId;
        MapServer.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_invite_team);
    }
}
