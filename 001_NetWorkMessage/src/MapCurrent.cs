/*
 * Runs the current-map view of the map UI and moves the player between screen and world
 * coordinates. Init loads the map texture and config, then derives the world-to-texture ratios and
 * the half-size offset. GetMapPoint uses them to turn world x/z into local UI positions for the
 * player marker, the NPC, monster and portal flags, and the target flag. OnTouch runs the reverse
 * conversion, turning a touch into a world point and starting auto pathfinding to it. FixedUpdate
 * then keeps the player marker and the path's end flag current while bIsDrawPath is set. The two
 * tab buttons switch between this view and the world-map panel.
 */
using System.Collections;
using System.Collections.Generic;
using RoleAutoAction;
using System;
using ProtoNetWorkMessage;
using UnityEngine;
using SingleInstance;

public class MapCurrent : MonoBehaviour
{
    /// <summary>
    /// Applied to NPC and portal flag labels; monster labels keep their own font size.
    /// </summary>
    private const int fontSize = 25;
    private const string BackName = "Background";
    private const string LabelName = "Label";
    /// <summary>
    /// SetTagle swaps these sprite names onto the tab backgrounds to show the selected and
    /// unselected states.
    /// </summary>
    private const string CHOOSE = "1button_mingcheng1";
    private const string NOCHOOSE = "1button_mingcheng2";
    [SerializeField]
    protected GameObject mMapObj;
    [SerializeField]
    protected Transform mMainFlag;
    [SerializeField]
    protected Transform mTargetFlag;
    [SerializeField]
    protected Transform mMonsterFlag;
    [SerializeField]
    protected Transform mNpcFlag;
    [SerializeField]
    protected Transform mTransFlag;
    [SerializeField]
    protected GameObject CurrentMapBtn;
    [SerializeField] 
    protected GameObject WorldMapBtn;
    [SerializeField]
    protected GameObject CurrentMapObj;
    [SerializeField]
    protected GameObject WorldMapObj;
    [SerializeField]
    protected UILabel CurrentMapName;
    [SerializeField]
    protected List<MapPopList> MenusLists;
    Transform tplayer;      //主角的transform
    int mapID;              //このマップのID

    /// <summary>
    /// Map size in world units along x and z, read from config; divided by the texture size to give
    /// mapScaleWhidt and mapScaleHight.
    /// </summary>
    int realWidth;      //地図のリアル幅、高さは地図の方格数；
    int realHeight;

    int mapTextureWidth;        // UIタルグットの幅、高さ
    int mapTextureHeight;
    int maxShowWidth;           //最大表示範囲の幅、高さ ＝ UIタルグットの幅、高さ
    int maxShowHeight;
    float rotationY;            //マップの回転角度
    float realScale = 1.0f;
    /// <summary>
    /// World units per texture pixel. For example, a map 512 units wide on a 1024-pixel texture
    /// gives 0.5.
    /// </summary>
    float mapScaleWhidt = 1.0f;
    float mapScaleHight = 1.0f;
    /// <summary>
    /// Recomputed on every touch from the map object's current screen position, so it follows any
    /// movement of the panel.
    /// </summary>
    Vector2 LeftBottom = Vector2.zero;//地図左下角のスクリーンの座標
    /// <summary>
    /// Half of the displayed texture size in UI units. It is subtracted because the map widget's
    /// local origin is its center, so world (0,0) lands on the texture's bottom-left corner.
    /// </summary>
    Vector3 HalfMap = Vector3.zero;
    /// <summary>
    /// While true, FixedUpdate refreshes the target flag from the current nav path; cleared once
    /// the path has no corners.
    /// </summary>
    bool bIsDrawPath;              //現在経路ラインを描く必要があるかどうか
    [SerializeField]
    List<Transform> m_MonsterFlag;
    [SerializeField]
    List<Transform> m_NpcFlag;
    [SerializeField]
    List<Transform> m_TransFlag;
    List<Transform> pathList;           //アイコンのリスト
    #region 起動
    void Start()
    {
        pathList = new List<Transform>();
        // These handlers are removed in OnDestroy with the same delegates. Init runs twice on
        // start because CurrentMapBtnCallBack calls it again.
        UIEventManager.instance.AddEvent<Vector2>(UIEventEnum.MapTouchPress, OnTouch);
        UIEventManager.instance.AddEvent<Vector3>(UIEventEnum.MapCurrentMenusClick, SetTargetFlag);
        Init();
        CurrentMapBtnCallBack();
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<Vector2>(UIEventEnum.MapTouchPress, OnTouch);
        UIEventManager.instance.RemoveEvent<Vector3>(UIEventEnum.MapCurrentMenusClick, SetTargetFlag);
    }

    void Update()
    {
        // The layer is checked every frame, so any change made elsewhere is overwritten on the
        // next Update.
        if (mMapObj != null && mMapObj.layer != LayerMask.NameToLayer("SpecialUI"))
        {
            mMapObj.layer = LayerMask.NameToLayer("SpecialUI");
        }
    }
    void FixedUpdate()
    {
        if (tplayer != null)
        {
            // The marker is repositioned every physics step, so it tracks the player without any
            // event.
            mMainFlag.localPosition = GetMapPoint(tplayer.localPosition);
            // Vector3.Angle is unsigned (0 to 180), so a heading toward +x is flipped to 360 minus
            // the angle. Facing +x gives 90, then 270, which turns the icon clockwise.
            float falpha = Vector3.Angle(tplayer.forward, Vector3.forward);
            falpha = tplayer.forward.x > 0 ? 360 - falpha : falpha;
            mMainFlag.transform.localRotation = Quaternion.Euler(0, 0, falpha);
        }
        if (bIsDrawPath)
        {
            DrawPath();
        }
    }
    #endregion
    #region 公共菜单调用的方法
    /// <summary>
    ///初始化函数
    /// </summary>
    public void Init()
    {
        //プレーヤーを取得
        tplayer = MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.transform;
        //このシーンの分割MAPIDを取得
        mapID = GameGlobalData.instance.mapData.m_mapID;
        // The texture is loaded from Resources by the scene group name for this map ID. If it is
        // null, the ratio block below is skipped and earlier scales stay in effect, but the widget
        // is still resized.
        Texture texture = Resources.Load("Texture/" + SceneGroup.instance.Get(mapID)) as Texture;
        //地図の背景を設置
        mMapObj.GetComponent<UITexture>().mainTexture = texture;
        MapconfigDef mapConfig = MapconfigDefManager.instance.GetDataByID(mapID);
        // On a missing config, Init returns before setting sizes, flags and bIsDrawPath, so the
        // view keeps whatever the previous Init left.
        if (mapConfig == null)
        {
            UnityCommon.DebugTools.DebugHelper.LogError(UnityCommon.DebugTools.DebugTypeEnum.UI, "mapconfig is null id:" + mapID);
            return;
        }
        CurrentMapName.text = Helpers.instance.GetLanguageString(mapConfig.m_mapName);
        //設置地図の方格サイズ
        realWidth = (int)mapConfig.m_mapWidth;
        realHeight = (int)mapConfig.m_mapHight;

        rotationY = 0;

        if (texture != null)
        {
            mapTextureWidth = mapConfig.m_maxMapWidth;
            mapTextureHeight = mapConfig.m_maxMapHight;

            maxShowWidth = mapTextureWidth;
            maxShowHeight = mapTextureHeight;
            //現在の地図に最も正しい表示スケールを計算する
            float fAWidth = 1.0f * mapTextureWidth / maxShowWidth;
            float fAHeight = 1.0f * mapTextureHeight / maxShowHeight;
            // maxShowWidth and maxShowHeight equal the texture size, so both ratios are 1 and
            // realScale is 1, giving the map object a scale of (1,1,1).
            realScale = 1.0f / (fAWidth > fAHeight ? fAHeight : fAWidth);

            // These ratios are reused as world-per-pixel factors by GetMapPoint (divide) and
            // OnTouch (multiply).
            fAWidth = 1.0f * realWidth / maxShowWidth;
            fAHeight = 1.0f * realHeight / maxShowHeight;

            mapScaleHight = fAHeight;
            mapScaleWhidt = fAWidth;
            mMapObj.transform.localScale = new Vector3(1.0f * realScale, 1.0f * realScale, 1.0f);
        }
        mMapObj.GetComponent<UITexture>().width = mapTextureWidth;
        mMapObj.GetComponent<UITexture>().height = mapTextureHeight;

        // Scaled by the current localScale so that HalfMap matches the size actually drawn.
        float halfw = (mapTextureWidth * mMapObj.transform.localScale.x) / 2;
        float halfh = (mapTextureHeight * mMapObj.transform.localScale.y) / 2;

        HalfMap = new Vector3(halfw, halfh, 0);
        SetFilterItem();
        bIsDrawPath = true;
    }
    public void Close()
    {
        UIManager.instance.CloseUI<UIMap>(PanelShowStyle.Nomal);
    }

    #endregion
    #region UI事件回调
    //世界地図のUIBtn单击事件响应
    public void WorldMapBtnCallBack()
    {
        SetTagle(WorldMapBtn);
        WorldMapObj.SetActive(true);
        CurrentMapObj.SetActive(false);
    }
    //現在の地図のUIBtn単击事件响应
    public void CurrentMapBtnCallBack()
    {
        SetTagle(CurrentMapBtn);

        WorldMapObj.SetActive(false);
        CurrentMapObj.SetActive(true);
        Init();
    }
    /// <summary>
    /// 触屏事件响应
    /// </summary>
    /// <param name="pos">触点位置</param>
    void OnTouch(Vector2 pos)
    {
        //現在の地図の左下角座標を取得
        Vector3 screenPos = UIRootInstrance.instance.UICamera.WorldToScreenPoint(mMapObj.transform.position);
        // HalfMap is in UI units, so it is multiplied by ScreenScale to reach screen pixels before
        // being subtracted from the map's screen center.
        LeftBottom = screenPos - HalfMap * WinMain.instance.ScreenScale;
        //触点位置をスクリーンの三次元座標から逆に三次元空間の逆座標に回転する
        Vector2 center = new Vector2(screenPos.x, screenPos.y);
        // Init sets rotationY to 0, so this rotates about the map center by 0 degrees.
        pos = Helpers.RotatePoint(center, rotationY, pos);
        // These steps reverse GetMapPoint. With a touch 300 px right of LeftBottom, a ratio of 0.5
        // and a ScreenScale of 1, the result is world x = 150.
        pos -= LeftBottom;
        //現在地図の寸法は画像ピクセルより小さく、寸法と画像ピクセルと関係する;進行座標を
        pos.x = pos.x * mapScaleWhidt;
        pos.y = pos.y * mapScaleHight;
        pos /= WinMain.instance.ScreenScale;
        // Tags the coming auto move as a direct walk with no item id before pathfinding starts.
        RoleAutoAction.AutoRealize.instance.m_useType = ShoesUse_Type.UT_Direct;
        RoleAutoAction.AutoRealize.instance.m_useId = 0;
        bIsDrawPath = true;
        // Any running auto fight is cancelled first so that it does not compete with the new
        // route.
        if (RoleAutoAction.AutoRealize.instance.AutoFightState == true)
        {
            //取消自动打怪；
            RoleAutoAction.AutoRealize.instance.BeginAutoFight(false, 15);
        }
        Vector3 clickP = new Vector3(pos.x, 0, pos.y);
        NavMeshHit nmH;
        // Snaps the point (y = 0) to the nearest NavMesh position within 20 units; when none is
        // found, the raw clicked point is used as the target.
        if (NavMesh.SamplePosition(clickP, out nmH, 20.0f, 0xFF))
        {
            AutoRealize.instance.BeginFindWay(new AutoTarget(GameGlobalData.instance.mapData.m_mapID, nmH.position));
        }
        else
        {
            AutoRealize.instance.BeginFindWay(new AutoTarget(GameGlobalData.instance.mapData.m_mapID, clickP));
        }
    }
    #endregion
    #region 自身方法

    //タグを設置する、现在显示の方法はUIタグプレ；
    void SetTagle(GameObject sender)
    {
        UISprite sprite;
        // Both tabs are reset to unselected before the sender is marked, because the sender is
        // always one of these two buttons.
        UIButton btn = CurrentMapBtn.GetComponent<UIButton>();
        sprite = CurrentMapBtn.transform.FindChild(BackName).GetComponent<UISprite>();
        UILabel label = CurrentMapBtn.transform.FindChild(LabelName).GetComponent<UILabel>();
        btn.isEnabled = true;
        sprite.spriteName = NOCHOOSE;
        sprite.MakePixelPerfect();
        Helpers.Instance.SetLableAttribute(label, LabelStyle.TopTabUnSelect);

        btn = WorldMapBtn.GetComponent<UIButton>();
        sprite = WorldMapBtn.transform.FindChild(BackName).GetComponent<UISprite>();
        label = WorldMapBtn.transform.FindChild(LabelName).GetComponent<UILabel>();
        btn.isEnabled = true;
        sprite.spriteName = NOCHOOSE;
        sprite.MakePixelPerfect();
        Helpers.Instance.SetLableAttribute(label, LabelStyle.TopTabUnSelect);
        btn = sender.GetComponent<UIButton>();
        sprite = sender.transform.FindChild(BackName).GetComponent<UISprite>();
        label = sender.transform.FindChild(LabelName).GetComponent<UILabel>();
        // The selected tab is disabled so that it cannot be clicked again while it is shown.
        btn.isEnabled = false;
        sprite.spriteName = CHOOSE;
        sprite.MakePixelPerfect();
        Helpers.Instance.SetLableAttribute(label, LabelStyle.TopTabSelect);
    }

    //データを表示筋の経路
    void DrawPath()
    {
        // Only the final corner is used: the target flag marks the destination, not the route.
        Vector3[] pathPoints = AutoRealize.instance.NavPath.corners;
        // An empty path hides the flag and stops refreshing until a touch or SetTargetFlag sets
        // bIsDrawPath again.
        if (pathPoints.Length <= 0)
        {
            bIsDrawPath = false;
            mTargetFlag.gameObject.SetActive(false);
            return;
        }
        SetTargetFlag(pathPoints[pathPoints.Length - 1]);
    }

    //地図の座標をUIに対応する座標に変換する
    Vector2 GetMapPoint(Vector3 _pos)
    {
        Vector2 point = new Vector2(_pos.x, _pos.z);
        // Example: world x 100 with ratio 0.5 gives 200 pixels, minus a HalfMap.x of 512, so the
        // local x is -312.
        point.x = point.x / mapScaleWhidt - HalfMap.x;
        point.y = point.y / mapScaleHight - HalfMap.y;
        return point;
    }

    //隠しのフラグ
    void SetFilterItem()
    {
        //設置NPCのフラグ位置
        NpcXmlConfig config = GameGlobalData.instance.mapData.m_mapData.Get<NpcXmlConfig>();
        //設置モンスターのフラグ位置
        MonsterXmlConfig configMonster = GameGlobalData.instance.mapData.m_mapData.Get<MonsterXmlConfig>();
        //設置ポータルのフラグ位置
        PortalXmlConfig configTrans = GameGlobalData.instance.mapData.m_mapData.Get<PortalXmlConfig>();
        // Each popup menu is closed, untweened and emptied before being refilled for this map.
        MenusLists.ForEach((x) =>
        {
            x.Close();
            x.SetTween(false);
            x.Clear();
        });
        #region[NPC]
        Dictionary<int, Vector3> dicPos = new Dictionary<int, Vector3>();
        foreach (NpcInfo info in config.Data.Values)
        {
            // Dictionary.Add throws on a repeated NPC id, which would stop the rest of this
            // method.
            dicPos.Add(info.id, info.position);
        }
        #region[NPC_マーカー]
        List<Vector3> lispos = new List<Vector3>() { };
        lispos.AddRange(dicPos.Values);
        // The flag list is a fixed pool. Entries past the data count are hidden, and data past the
        // pool size gets no flag but still reaches the popup menu.
        for (int i = 0; i < m_NpcFlag.Count; i++)
        {
            if (i < lispos.Count)
            {
                m_NpcFlag[i].gameObject.SetActive(true);
                m_NpcFlag[i].localPosition = GetMapPoint(lispos[i]);
                UILabel text = m_NpcFlag[i].GetComponentInChildren<UILabel>();
                int id = 0;
                // The id is recovered by matching positions; if two entries share a position, the
                // last match wins.
                foreach (KeyValuePair<int, Vector3> item in dicPos)
                {
                    if (item.Value.Equals(lispos[i]))
                    {
                        id = item.Key;
                    }
                }
                NpcDef target = NpcDefManager.instance.GetDataByID(id);
                if (text != null && target != null)
                {
                    // The NPC label is cleared rather than named; it only gets the font size.
                    text.text = string.Empty;
                    text.fontSize = fontSize;
                }
            }
            else
            {
                m_NpcFlag[i].gameObject.SetActive(false);
            }
        }
        #endregion
        // MenusLists needs at least three entries: indices 0, 1 and 2 are NPC, monster and portal,
        // passed with type 1, 2 and 3.
        MenusLists[0].SetPop(1, dicPos);
        // dicPos and lispos are reused, so they are cleared so that the next category starts
        // empty.
        dicPos.Clear();
        lispos.Clear();
        #endregion

        // モンスター
        #region[モンスター]
        List<MonsterInfo> nameShowMonster = new List<MonsterInfo>();
        foreach (var item in configMonster.Data)
        {
            // Contains uses MonsterInfo equality to drop repeated entries before building the
            // position map.
            if (!nameShowMonster.Contains(item))
            {
                nameShowMonster.Add(item);
            }
        }
        foreach (MonsterInfo info in nameShowMonster)
        {
            // Only the first position per monster id is kept, so monsters sharing an id get one
            // flag.
            if (!dicPos.ContainsKey(info.id))
            {
                dicPos.Add(info.id, info.position);
            }
        }
        lispos = new List<Vector3>() { };
        lispos.AddRange(dicPos.Values);
        #region[モンスター_設置マーカー]
        for (int i = 0; i < m_MonsterFlag.Count; i++)
        {
            if (i < lispos.Count)
            {
                m_MonsterFlag[i].gameObject.SetActive(true);
                m_MonsterFlag[i].localPosition = GetMapPoint(lispos[i]);
                UILabel text = m_MonsterFlag[i].GetComponentInChildren<UILabel>();
                int id = 0;
                foreach (KeyValuePair<int, Vector3> item in dicPos)
                {
                    if (item.Value.Equals(lispos[i]))
                    {
                        id = item.Key;
                    }
                }
                MonsterPropertyDef target = MonsterPropertyDefManager.instance.GetDataByID(id);
                if (text != null && target != null)
                {
                    text.text = string.Empty;
                    foreach (MonsterInfo item in nameShowMonster)
                    {
                        // A name is shown only when this entry's showMapName is non-zero;
                        // otherwise the label stays empty.
                        if (item.id.Equals(id) && (!item.showMapName.Equals(0)))
                        {
                            text.text = LanguageManager.instance.GetValueById(target.m_monster_name);
                        }
                    }
                }
            }
            else
            {
                m_MonsterFlag[i].gameObject.SetActive(false);
            }
        }
        #endregion

        MenusLists[1].SetPop(2, dicPos);
        dicPos.Clear();
        lispos.Clear();
        #endregion
        // 転移の出入口
        #region[転移の出入口]
        foreach (PortalInfo info in configTrans.m_data.Values)
        {
            // Add throws on a repeated portal id, as with the NPC entries above.
            dicPos.Add(info.id, info.position);
        }
        lispos = new List<Vector3>() { };
        lispos.AddRange(dicPos.Values);
        #region[転移の出入口_設置マーカー]
        for (int i = 0; i < m_TransFlag.Count; i++)
        {
            if (i < lispos.Count)
            {
                m_TransFlag[i].gameObject.SetActive(true);
                m_TransFlag[i].localPosition = GetMapPoint(lispos[i]);
                UILabel text = m_TransFlag[i].GetComponentInChildren<UILabel>();
                int id = 0;
                foreach (KeyValuePair<int, Vector3> item in dicPos)
                {
                    if (item.Value.Equals(lispos[i]))
                    {
                        id = item.Key;
                    }
                }
                TransdoorsDef target = TransdoorsDefManager.instance.GetDataByID(id);
                // The portal label shows the destination map's name; portals without a def or
                // destination map keep their old label text.
                if (target != null)
                {
                    MapDef mapDef = MapDefManager.instance.GetDataByID(target.m_desMapId);
                    if (text != null && mapDef != null)
                    {
                        text.text = Helpers.instance.GetLanguageString(mapDef.m_mapName);
                        text.fontSize = fontSize;
                    }
                }
            }
            else
            {
                m_TransFlag[i].gameObject.SetActive(false);
            }
        }
        #endregion

        MenusLists[2].SetPop(3, dicPos);
        dicPos.Clear();
        lispos.Clear();
        #endregion
    }

    //目標フラグの位置を描く
    void SetTargetFlag(Vector3 vec)
    {
        // Setting the flag here also re-enables per-frame refreshing from the nav path, which then
        // overrides this position with the path's end.
        bIsDrawPath = true;
        mTargetFlag.gameObject.SetActive(true);
        mTargetFlag.localPosition = GetMapPoint(vec);
    }
    #endregion
}

/// <summary>
/// モンスター排序
/// </summary>
public class CompareInfo : IComparer<MonsterInfo>
{
    /// <summary>
    /// Sorts null entries after non-null ones, then by monster type, then by level, both ascending,
    /// using the property defs looked up by id.
    /// </summary>
    int IComparer<MonsterInfo>.Compare(MonsterInfo l, MonsterInfo r)
    {
        if (l == null)
        {
            if (r == null)
                return 0;
            else
                return 1;
        }
        if (r == null)
            return -1;
        MonsterPropertyDef monsterDefL = MonsterPropertyDefManager.instance.GetDataByID(l.id);
        MonsterPropertyDef monsterDefR = MonsterPropertyDefManager.instance.GetDataByID(r.id);
        int result = monsterDefL.m_monster_type.CompareTo(monsterDefR.m_monster_type);
        if (result == 0)
            result = monsterDefL.m_level.CompareTo(monsterDefR.m_level);
        return result;
    }
}
