/*
 * Drives the top-right minimap. It slides a map texture under a fixed player icon through shader
 * offsets, turns the icon to the player's facing, and places pooled flags for nearby monsters,
 * players and NPCs. UI events switch the map (InitMinMap), set the current-line label, build the
 * line-choice grid and fold the panel. FixedUpdate does the periodic work every 0.05 seconds and
 * relies on the scales and centre that InitMinMap sets. The click handlers switch lines, fold the
 * panel and open the full map, and refuse with a message on certain map types.
 */
using SingleInstance;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MinMap : MonoBehaviour
{
    private const float rc = 786f;
    private const float rb = 13f;
    private const float ra = 28f;
    /// <summary>
    /// Extra multiplier on flag offsets, so flags sit 1.25 times further from the centre than the
    /// map scale alone puts them.
    /// </summary>
    float flagScale = 1.25f;
    /// <summary>
    /// Minimap pixels per world unit, set in InitMinMap as minimap size over map size.
    /// </summary>
    float scaleW = 1f;
    float scaleH = 1f;
    float width = 922f;
    float height = 922f;
    float mapWidth = 110f;
    float mapHeight = 110f;
    /// <summary>
    /// Countdown for the 0.05-second refresh in FixedUpdate.
    /// </summary>
    float frametimes = 0.05f;
    /// <summary>
    /// Player position at the last run-marker nudge.
    /// </summary>
    Vector3 proPos = Vector3.zero;
    /// <summary>
    /// Scratch list replaced by each Update*Pos call.
    /// </summary>
    List<MiniPosInfo> poslist = new List<MiniPosInfo>();
    Vector3 temp = Vector3.zero;
    [SerializeField]
    UITexture m_minmap;
    [SerializeField]
    GameObject m_player;
    [SerializeField]
    UILabel m_mapname;
    [SerializeField]
    UILabel m_pos;
    [SerializeField]
    List<Transform> m_MonsterFlag;
    [SerializeField]
    List<Transform> m_PlayerFlag;
    [SerializeField]
    List<Transform> m_NpcFlag;

    [SerializeField]
    Transform alwaysrun;
    [SerializeField]
    GameObject mBack;
    [SerializeField]
    GameObject m_rankingList;

    [SerializeField]
    GameObject m_sender;
    [SerializeField]
    GameObject m_Arrow;

    private Transform tplayer;
    /// <summary>
    /// Half the minimap size in pixels; a scaled position equal to it gives a zero shader offset.
    /// </summary>
    private Vector3 cen;

    private int maxCount;
    private bool ismove = false;
    [SerializeField]
    UILabel m_xianValue;
    [SerializeField]
    GameObject m_pre;
    [SerializeField]
    GameObject m_grid;

    /// <summary>
    /// Local position of the template entry; grid entries are laid out from it.
    /// </summary>
    Vector3 m_startPos;
    float m_SpaceX = 140;
    float m_SpaceY = 80;
    List<GameObject> m_PreList = new List<GameObject>();


    /// <summary>
    /// Subscribes in Awake so events raised before Start still reach the handlers; OnDestroy
    /// removes all four.
    /// </summary>
    private void Awake()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int, string>(UIEventEnum.MinMapChange, InitMinMap);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.LineChange, InitLine);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.OpenUPMap, OpenUPMap);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.LineMax, SetLine);
    }
    // Use this for initialization
    void Start()
    {
        m_startPos = m_pre.transform.localPosition;
        // Starts on the current map, taking the texture name from SceneGroup for that id.
        InitMinMap(SingleInstance.SingleInstance<GameGlobalData>.instance.mapData.m_mapID,
            SingleInstance.SingleInstance<SceneGroup>.instance.Get(SingleInstance.SingleInstance<GameGlobalData>.instance.mapData.m_mapID));

        InitLine(SingleInstance.SingleInstance<Helpers>.instance.CurrentLines);
        SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(gameObject, UIAnchorEnum.TopRight);

        m_rankingList.SetActive(RankingListDataManager.isShow);
    }
    private void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int, string>(UIEventEnum.MinMapChange, InitMinMap);


        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.LineChange, InitLine);

        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.LineMax, SetLine);

        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.OpenUPMap, OpenUPMap);
    }
    /// <summary>
    /// Counts time down instead of working on every call; Time.deltaTime inside FixedUpdate is the
    /// fixed step, so the refresh runs roughly every 0.05 seconds.
    /// </summary>
    void FixedUpdate()
    {
        frametimes -= Time.deltaTime;
        if (frametimes >= 0) return;
        frametimes = 0.05f;
        if (tplayer != null)
        {
            m_pos.text = string.Format("({0},{1})", (int)tplayer.position.x, (int)tplayer.position.z);
            float x = scaleW * tplayer.position.x;
            float y = scaleH * tplayer.position.z;
            // Offset from the centre as a fraction of the minimap. E.g. an 800-pixel width on a
            // 400-unit map gives scaleW 2; at world x 300 the scaled x is 600, so tx = (600 − 400)
            // / 800 = 0.25.
            float tx = (x - cen.x) / width;
            float ty = (y - cen.y) / height;
            m_minmap.material.SetFloat("_X", tx);
            m_minmap.material.SetFloat("_Y", ty);
            // Vector3.Angle only spans 0–180, so facings with positive x are mirrored to 180–360
            // for a full turn; the icon is then rotated 45 degrees less.
            float angle = Vector3.Angle(tplayer.forward, Vector3.forward);
            angle = tplayer.forward.x > 0 ? 360 - angle : angle;
            m_player.transform.localRotation = Quaternion.Euler(0, 0, angle - 45);
            UpdatePos();
        }

    }
    void InitMinMap(int _mapID, string _name)
    {
        tplayer = MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.transform;
        // The player transform and texture are set even if the config lookup below fails; sizes
        // and scales then keep their previous values.
        m_minmap.mainTexture = Resources.Load("Texture/" + _name) as Texture;
        MapconfigDef tempDef = SingleInstance.SingleInstance<MapconfigDefManager>.instance.GetDataByID(_mapID);
        if (tempDef == null)
        {
            UnityCommon.DebugTools.DebugHelper.LogError(UnityCommon.DebugTools.DebugTypeEnum.UI, "mapconfig is null id:" + _mapID, true);
            return;
        }
        m_mapname.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(tempDef.m_mapName);
        width = tempDef.m_minMapWidth;
        height = tempDef.m_minMapHight;
        mapWidth = tempDef.m_mapWidth;
        mapHeight = tempDef.m_mapHight;
        m_minmap.width = (int)width;
        m_minmap.height = (int)height;
        m_minmap.material.SetFloat("_Width", width);
        m_minmap.material.SetFloat("_Height", height);
        cen = new Vector3(width, height, 0) / 2;

        // These scales turn world distances into minimap pixels for both FixedUpdate and the flag
        // placement.
        scaleW = ((width * 1f) / mapWidth);
        scaleH = ((height * 1f) / mapHeight);

    }
    void UpdatePos()
    {
        Vector3 pos = tplayer.position;
        // Each time the player has moved more than 0.1 units since the last nudge, the marker
        // alternates between −0.1 on every axis and back, so it jitters while running.
        if (Vector3.Distance(pos, proPos) > 0.1f)
        {
            proPos = pos;
            if (ismove)
            {
                alwaysrun.localPosition += Vector3.one / 10;
                ismove = false;
            }
            else
            {
                alwaysrun.localPosition -= Vector3.one / 10;
                ismove = true;
            }
        }
        poslist.Clear();
        UpdateMonsterPos();
        poslist.Clear();
        UpdatePlayerPos();
        poslist.Clear();
        UpdateNpcPos();
    }
    void UpdateMonsterPos()
    {
        // The managers get 65 / scaleH as their argument, e.g. 32.5 at scaleH 2. Flags past the
        // returned count are hidden, and returned entries past the flag pool are not drawn.
        poslist = SingleInstance.SingleInstance<MonsterManager>.instance.GetMonsterPos(65f / scaleH);
        maxCount = poslist.Count;
        Vector3 playerpos = tplayer.position;
        for (int i = 0; i < m_MonsterFlag.Count; i++)
        {
            if (i < maxCount)
            {
                temp = poslist[i].pos - playerpos;
                m_MonsterFlag[i].gameObject.SetActive(true);
                // The offset from the player in world x/z becomes minimap pixels, e.g. 10 units
                // east at scaleW 2 puts the flag 25 pixels right.
                m_MonsterFlag[i].localPosition = new Vector3(flagScale * scaleW * temp.x, flagScale * scaleH * temp.z, 0);
            }
            else
            {
                m_MonsterFlag[i].gameObject.SetActive(false);
            }
        }
    }

    void UpdatePlayerPos()
    {
        // Same pooling as the monster flags, using the player list.
        poslist = SingleInstance.SingleInstance<PlayerManager>.instance.GetPlayerPos(65f / scaleH);
        maxCount = poslist.Count;
        Vector3 playerpos = tplayer.position;
        for (int i = 0; i < m_PlayerFlag.Count; i++)
        {
            if (i < maxCount)
            {
                temp = poslist[i].pos - playerpos;
                m_PlayerFlag[i].gameObject.SetActive(true);
                m_PlayerFlag[i].localPosition = new Vector3(flagScale * scaleW * temp.x, flagScale * scaleH * temp.z, 0);
            }
            else
            {
                m_PlayerFlag[i].gameObject.SetActive(false);
            }
        }
    }

    void UpdateNpcPos()
    {
        // Same pooling again, for NPCs.
        poslist = SingleInstance.SingleInstance<NpcManager>.instance.GetNpcPos(65f / scaleH);
        maxCount = poslist.Count;
        Vector3 playerpos = tplayer.position;
        for (int i = 0; i < m_NpcFlag.Count; i++)
        {
            if (i < maxCount)
            {
                temp = poslist[i].pos - playerpos;
                m_NpcFlag[i].gameObject.SetActive(true);
                m_NpcFlag[i].localPosition = new Vector3(flagScale * scaleW * temp.x, flagScale * scaleH * temp.z, 0);
            }
            else
            {
                m_NpcFlag[i].gameObject.SetActive(false);
            }
        }
    }

    void InitLine(int line)
    {
        // Fills the localized line format with the line number.
        m_xianValue.text = string.Format(SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950178), line);
    }
    void SetLine(int line)
    {
        // Hides every entry first, then shows or creates one per line, so lowering the count
        // leaves the extra entries hidden for reuse.
        m_PreList.ForEach(x => x.SetActive(false));
        for (int i = 0; i < line; i++)
        {
            if (m_PreList.Count > i)
            {
                m_PreList[i].SetActive(true);
            }
            else
            {
                GameObject temp = GameObject.Instantiate(m_pre) as GameObject;
                temp.transform.parent = m_grid.transform;
                temp.transform.localScale = Vector3.one;
                // The 1-based line number, which ChangeLineCallBack reads back with int.Parse.
                temp.name = (i + 1).ToString();
                // Three columns from the start position, e.g. index 4 lands in column 1, row 1, at
                // start + (140, −80).
                temp.transform.localPosition = m_startPos + new Vector3(i % 3 * m_SpaceX, -(i / 3) * m_SpaceY, 0);
                string str = string.Format(SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950178), i + 1);
                int state = 0;
                // A missing state reads as 0. States 0, 1 and 2 wrap the text in a language-table
                // format, and any other value leaves it plain. Reused entries keep the text they
                // were given when created.
                SingleInstance.SingleInstance<Helpers>.instance.m_lineStates.TryGetValue(i + 1, out state);
                switch (state)
                {
                    case 0: str = string.Format(SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(1022), str); break;
                    case 1: str = string.Format(SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(1020), str); break;
                    case 2: str = string.Format(SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(1023), str); break;
                }
                temp.GetComponent<UILabel>().text = str;
                temp.SetActive(true);
                m_PreList.Add(temp);
            }
        }
    }

    public void ChangeLineCallBack(GameObject sender)
    {
        // Map types where switching lines is refused, each with its own message.
        switch (SceneHelper.s_currentMapType)
        {
            case CommonEnum.Map_Type.Tower:
            case CommonEnum.Map_Type.Feast:
            case CommonEnum.Map_Type.KungFu:
            case CommonEnum.Map_Type.SandCityWar:
            case CommonEnum.Map_Type.ExorciseDemons:   // 除魔三拜
            case CommonEnum.Map_Type.BraveTrials:  // 勇者试炼相关
            case CommonEnum.Map_Type.FamTreasure:  // 家族探宝
            case CommonEnum.Map_Type.TeamTower:
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(70347));
                    return;
                }
            case CommonEnum.Map_Type.Copy_Map:
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950075));
                    return;
                }
            case CommonEnum.Map_Type.FightLand:
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950074));
                    return;
                }
            case CommonEnum.Map_Type.Dreamland_Map:
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950076));
                    return;
                }
            default:
                break;
        }

        // The entry's name is the target line; picking the current line only shows a message.
        int temp = int.Parse(sender.name);
        if (temp.Equals(SingleInstance.SingleInstance<Helpers>.instance.CurrentLines))
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950077));
            return;
        }

        // Starts the scene change, records the target line, then hides the grid.
        SceneHelper.ChangeSceneByLine();
        SingleInstance.SingleInstance<Helpers>.instance.NextLines = temp;
        m_grid.SetActive(false);
    }

    public void OpenLineCallBack(GameObject sender)
    {
        // sender is the line panel itself; its active state tells an open from a close.
        bool active = sender.activeSelf;

        if (!active)//打开飞线功能  特殊地图则提示
        {
            switch (SceneHelper.s_currentMapType)
            {
                case CommonEnum.Map_Type.Tower:
                case CommonEnum.Map_Type.Feast:
                case CommonEnum.Map_Type.KungFu:
                case CommonEnum.Map_Type.SandCityWar:
                case CommonEnum.Map_Type.ExorciseDemons:   // 除魔三拜
                case CommonEnum.Map_Type.BraveTrials:  // 勇者试炼相关
                case CommonEnum.Map_Type.FamTreasure:  // 家族探宝
                case CommonEnum.Map_Type.TeamTower:
                    {
                        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(70347));
                        return;
                    }
                case CommonEnum.Map_Type.Copy_Map:
                    {
                        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950075));
                        return;
                    }
                case CommonEnum.Map_Type.FightLand:
                    {
                        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950074));
                        return;
                    }
                case CommonEnum.Map_Type.Dreamland_Map:
                    {
                        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950076));
                        return;
                    }
                default:
                    break;
            }
        }

        // A close always gets here; an open only gets here past the map checks above.
        sender.SetActive(!active);

        // If no line count is known yet, opening sends c2gs_get_lines to the server.
        if (!active && SingleInstance.SingleInstance<Helpers>.instance.LinesMax.Equals(0))
        {
            ProtoNetWorkMessage.c2gs_get_lines temp = new ProtoNetWorkMessage.c2gs_get_lines();

            SingleInstance.SingleInstance<MapServer>.instance.Send(temp, ProtoNetWorkMessage.GameCode.cmd_c2gs_get_lines);
        }

    }

    private void OpenUPMap()
    {
        // Calls BackCallBack only when TweenClose is false, i.e. after a forward play has finished
        // and has not been reversed.
        if (!TweenClose)
        {
            BackCallBack(m_sender);
        }
    }

    /// <summary>
    /// Direction of the next fold tween. It flips only when the position tween finishes, so a click
    /// during a running tween plays the same direction again.
    /// </summary>
    bool TweenClose = true;
    /// <summary>
    /// 回退按钮
    /// </summary>
    public void BackCallBack(GameObject sender)
    {
        TweenPosition tween = sender.GetComponent<TweenPosition>();
        if (tween != null)
        {
            tween.SetOnFinished(() =>
            {
                TweenClose = !TweenClose;

            });
            // Plays forward when TweenClose is true and backward otherwise; the arrow rotation
            // follows the same direction.
            tween.Play(TweenClose);
        }
        TweenRotation tween1 = m_Arrow.GetComponent<TweenRotation>();
        if (tween1 != null)
        {
            tween1.Play(TweenClose);
        }
    }

    /// <summary>
    /// 打开地图界面
    /// </summary>
    public void ShowMapUI()
    {
        // Tower, TeamTower and SpecialCopy refuse with one message, FightLand with another; any
        // other map opens UIMap.
        switch (SceneHelper.s_currentMapType)
        {
            case CommonEnum.Map_Type.Tower:
            case CommonEnum.Map_Type.TeamTower:
            case CommonEnum.Map_Type.SpecialCopy:
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(70347));
                }
                break;
            case CommonEnum.Map_Type.FightLand:
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950074));
                }
                break;
            default:
                {
                    SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIMap>(PanelShowStyle.Nomal);
                }
                break;
        }
    }
}
/// <summary>
/// Position and a type byte for one minimap marker, as returned by the managers' Get*Pos methods;
/// only pos is read here.
/// </summary>
public class MiniPosInfo
{
    public Vector3 pos;
    public byte type;
    public MiniPosInfo(Vector3 p, byte type)
    {
        this.pos = p;
        this.type = type;
    }
}
