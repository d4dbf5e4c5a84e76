/*
 * Drives the left half of the main-character panel: the player's name, camp, PK value, level,
 * combat power, VIP level and title labels, one grid cell per equipment slot, and a rotatable 3D
 * copy of the player model. Start fills the labels from MainCharacter and subscribes to
 * UIEventManager events that keep them current, and OnDestroy removes every one of those
 * subscriptions. InitMainEquip fills the slot cells and sets two flags that FixedUpdate consumes.
 * m_ModelLayer makes FixedUpdate build the model through the InitModel coroutine. m_effectInit
 * makes it apply the strengthen particles once the UIMainCharacter panel's scale reaches one.
 * OnRecaver tears the model down and clears m_ModelLayer, so nothing is rebuilt until
 * InitMainEquip runs again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CommonEnum;
using CommonUtils;
using UnityCommon.DebugTools;
using SingleInstance;

/// <summary>
/// 角色左侧面板
/// </summary>
public class characterLeft : MonoBehaviour {


    /// <summary>
    /// Names of the child objects looked up under each slot cell in m_Goods: the icon sprite, the
    /// strengthen-level label and the quality frame. Each cell must also have children named back
    /// and lock.
    /// </summary>
    private const string m_goodsprite = "good";
    private const string m_goodlevel = "level";
    private const string m_goodque = "que";
    private const int m_modelSpeed = 10;



    [SerializeField]
    private UILabel m_NameValue;
    [SerializeField]
    private UILabel m_PKValue;
    [SerializeField]
    private UISprite m_camp;

    [SerializeField]
    private UILabel m_LevelValue;
    [SerializeField]
    private UILabel m_FightValue;


    /// <summary>
    /// Parent of the cloned model; the rotation code and OnRecaver turn it, and InitModel reads its
    /// ParticleRenderQueue and weapon bone.
    /// </summary>
    [SerializeField]
    private Transform m_ModelTran;
    /// <summary>
    /// Press areas that set m_modelLeftB and m_modelRightB while they are held; see
    /// ModelLeftCallBack.
    /// </summary>
    [SerializeField]
    private GameObject m_ModelLeft;
    [SerializeField]
    private GameObject m_ModelRight;
    [SerializeField]
    private UILabel m_FightingValue;
    [SerializeField]
    private UILabel m_TitleValue;
    /// <summary>
    /// 战力刷新时间
    /// </summary>
    [SerializeField]
    private float FightingTime = 2.0f;

    // VIP等级
    [SerializeField]
    private UILabel m_vipLvValue;


    /// <summary>
    /// VIP小按钮
    /// </summary>
    [SerializeField]
    private UIButton m_vipLvBt;

    /// <summary>
    /// VIP小按钮红点
    /// </summary>
    [SerializeField]
    private GameObject m_vipReminder;

    //网格的关系是反向的，每个装备的锁和网格是子与父的关系

    [SerializeField]
    private List<Transform> m_Goods;

    /// <summary>
    /// 展示用的角色模型
    /// </summary>
    private GameObject m_character;

    private bool m_FightingChange = false;

    /// <summary>
    /// 上一次战力的值
    /// </summary>
    private int m_lastFightingValue = 0;
    /// <summary>
    /// 现在战力的值
    /// </summary>
    private int m_currentFightingValue = 0;

    [SerializeField]
    private SpinWithMouse SpinMouse;

    [SerializeField]
    private characterWHousePanel WHousePanel;

    /// <summary>
    /// OnEnable reads the first three entries, so the array needs at least three.
    /// </summary>
    [SerializeField]
    private GameObject [] Fix;

    [SerializeField]
    private GameObject PKTips;
    [SerializeField]
    private UILabel TipLabel;
    /// <summary>
    /// Set by InitMainEquip and cleared by OnRecaver; while it is true and no model exists,
    /// FixedUpdate builds one.
    /// </summary>
    private bool m_ModelLayer;

    /// <summary>
    /// Set by InitMainEquip; FixedUpdate runs InitEffect once and then clears it.
    /// </summary>
    private bool m_effectInit;

    /// <summary>
    /// The main player's control, cached in Start; the labels read its m_info.
    /// </summary>
    private CharacterBase m_mainPlayer;

    void Awake()
    {
        // VipReminder is subscribed here in Awake, before Start runs, and is removed in OnDestroy
        // along with the others.
        UIEventManager.instance.AddEvent(UIEventEnum.VipReminder, VipReminder);
    }

    void Start () 
    {
        if (m_Goods == null)
        {
            DebugHelper.LogError(DebugTypeEnum.UI, "goods list is null");
        }

        // Pressing and releasing these areas toggles the rotation flags; onPress is assigned,
        // replacing any earlier handler.
        UIEventListener.Get(m_ModelLeft).onPress = new UIEventListener.BoolDelegate(ModelLeftCallBack);
        UIEventListener.Get(m_ModelRight).onPress = new UIEventListener.BoolDelegate(ModelRightCallBack);

        // Start assumes MainCharacter already has its control set; every label below reads
        // m_mainPlayer.m_info.
        m_mainPlayer = MainCharacter.instance.m_control;

        m_NameValue.text = m_mainPlayer.m_info.m_name;
        m_FightingValue.text = m_mainPlayer.m_info.m_fightIngcapacity.ToString();
        m_currentFightingValue = m_mainPlayer.m_info.m_fightIngcapacity;
        m_camp.spriteName = Helpers.GetCamp(m_mainPlayer.m_info.m_camp);
        // The camp icon is hidden when the player belongs to MapCamp_0.
        m_camp.gameObject.SetActive(m_mainPlayer.m_info.m_camp != (int)MapCamp_Type.MapCamp_0);
        m_PKValue.text = m_mainPlayer.m_info.m_pkValue.ToString();
        m_LevelValue.text = m_mainPlayer.m_info.m_level.ToString();
        // Both fighting values start equal to the current combat power.
        m_lastFightingValue = m_currentFightingValue;

        // Fills the VIP label and button before the VIP change event is subscribed.
        MainPlayerVipChange(m_mainPlayer.m_info.VipLevel);

        UIEventManager.instance.AddEvent(UIEventEnum.MainPlayerPanelModelChange, ModelChange);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.MainPlayerFightingChange, MainPlayerFightingChange);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.MainPlayerEquipChange, EquipChange);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.MainHeadLevelInfoChange, ChangeLevelInfo);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.MainPlayerPkValueChange, ChangePkValueInfo);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.MainHeadVipLvChange, MainPlayerVipChange);
        UIEventManager.instance.AddEvent(UIEventEnum.UpdateMineTitle, SetMineTitleData);
        // Evaluates the red dot once at start; after that it refreshes only on VipReminder events.
        VipReminder();
        

        // Each slot cell opens item tips on click; += adds the handler alongside any existing
        // ones.
        for (int i = 0; i < m_Goods.Count; i++)
        {
            UIEventListener.Get(m_Goods[i].gameObject).onClick += new UIEventListener.VoidDelegate(EquipCallBack);
        }
    }

    /// <summary>
    /// Runs on every enable, including before Start the first time. It re-initialises
    /// PropertieDateCount, then shows each of the first three Fix objects whose IsActiveAbstruct
    /// entry is non-zero.
    /// </summary>
    void OnEnable()
    {
        PropertieDateCount.instance.Init();
        for (int i = 0; i < 3; i++)
        {
            Fix[i].SetActive(PropertieDateCount.instance.IsActiveAbstruct[i] != 0);
        }
    }

    /// <summary>
    /// Removes every handler added in Awake and Start, so UIEventManager keeps no callbacks into
    /// this destroyed panel.
    /// </summary>
    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.MainPlayerFightingChange, MainPlayerFightingChange);
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.MainPlayerEquipChange, EquipChange);
        UIEventManager.instance.RemoveEvent(UIEventEnum.MainPlayerPanelModelChange, ModelChange);
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.MainHeadLevelInfoChange, ChangeLevelInfo);
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.MainPlayerPkValueChange, ChangePkValueInfo);

        UIEventManager.instance.RemoveEvent(UIEventEnum.UpdateMineTitle, SetMineTitleData);
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.MainHeadVipLvChange, MainPlayerVipChange);
        UIEventManager.instance.RemoveEvent(UIEventEnum.VipReminder, VipReminder);
    }

    void FixedUpdate()
    {
        // StartCoroutine runs InitModel up to its first yield at once, and that part assigns
        // m_character, so the next FixedUpdate does not start a second build.
        if (m_character == null && m_ModelLayer==true)
        {
            StartCoroutine(InitModel());
        }
        if (m_effectInit == true)
        {
            // The particles are applied only once the UIMainCharacter panel's localScale equals
            // Vector3.one exactly. Until then the flag stays set and the check repeats every step.
            if (UIManager.instance.GetUI<UIMainCharacter>() != null)
            {
                if (UIManager.instance.GetUI<UIMainCharacter>().transform.localScale.Equals(Vector3.one))
                {
                    InitEffect();
                    m_effectInit = false;
                }
            }
        }
    }

    /// <summary>
    /// Resets the panel for reuse. It turns the model mount back to 180 degrees on Y, destroys the
    /// shown model, and hides the warehouse panel and the PK tips. Clearing m_ModelLayer stops
    /// FixedUpdate from rebuilding the model until InitMainEquip runs again.
    /// </summary>
    public void OnRecaver()
    {
        m_ModelTran.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
        Destroy(m_character);
        WHousePanel.OnHide();
        m_ModelLayer = false;
        PKTips.SetActive(false);
    }

    /// <summary>
    /// Fills the slot cells from index 0 through EquipPart_Fashion with the player's equipment. The
    /// cell index in m_Goods equals the EquipPart value, so m_Goods must hold at least
    /// EquipPart_Fashion + 1 cells in that order. Empty slots are skipped, not cleared, so they
    /// keep whatever they showed before.
    /// </summary>
    public void InitMainEquip()
    {
        PlayerData playerdata = GameGlobalData.instance.playerData;
        for (int i = 0; i < playerdata.m_equips.m_equips.Length; i++)
        {
            // Slots after the fashion slot are not shown in this panel.
            if (i > (int)EquipPart.EquipPart_Fashion)
            {
                break;
            }
            EquipMent equipment = playerdata.m_equips.GetEquipMent((CommonEnum.EquipPart)i);
            Item item = equipment.m_Item;
            if (item == null || equipment == null)
            {
                continue;
            }
            UISprite sprite = m_Goods[i].FindChild(m_goodsprite).GetComponent<UISprite>();
            UILabel level = m_Goods[i].FindChild(m_goodlevel).GetComponent<UILabel>();
            UISprite sque = m_Goods[i].FindChild(m_goodque).GetComponent<UISprite>();
            m_Goods[i].FindChild("back").gameObject.SetActive(true);
            // A Bind value of 1 shows the lock child; any other value hides it.
            if (item.Bind == 1)
            {
                m_Goods[i].FindChild("lock").gameObject.SetActive(true);
            }
            else
            {
                m_Goods[i].FindChild("lock").gameObject.SetActive(false);
            }
            sprite.spriteName = item.Icon;
            sprite.MakePixelPerfect();
            sque.spriteName = Helpers.instance.GetQualityIconName(item.Quality);
            sque.MakePixelPerfect();
            // Every slot before fashion shows its strengthen level, e.g. m_curStrongLv 7 shows +7;
            // the fashion slot hides the label.
            if (i < (int)EquipPart.EquipPart_Fashion)
            {
                level.gameObject.SetActive(true);
                level.text = "+" + equipment.m_curStrongLv.ToString();
            }
            else
            {
                level.gameObject.SetActive(false);
            }

        }
        // These flags hand the model build and the particle setup to FixedUpdate.
        m_ModelLayer = true;
        SetMineTitleData();
        m_effectInit = true;
    }
    /// <summary>
    /// Closes this panel, opens UITitle with ShowType(1), then calls PushRelevan with UITitle and
    /// UIMainCharacter.
    /// </summary>
    public void TitleBtnCallBack()
    {
        UIManager.instance.CloseUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal);
        UIManager.instance.OpenUI<UITitle>(PanelShowStyle.Nomal).ShowType(1);
        UIManager.instance.PushRelevan<UITitle, UIMainCharacter>();
    }
    /// <summary>
    /// The next three buttons share one pattern. If the function is still locked, the unlock task
    /// is shown and nothing opens. Otherwise UIProperties opens on the matching page: 1 for
    /// strengthen, 3 for star and 2 for gem inlay.
    /// </summary>
    public void StrengTremCallBack()
    {
        if (!UnlockFunctionManager.instance.IsUnlockByFunctionType(Function_Type.Strong_Fun))
        {
            UnlockFunctionManager.instance.ShowUnlockTaskName(Function_Type.Strong_Fun);
            return;
        }
        UIManager.instance.OpenUI<UIProperties>(PanelShowStyle.Nomal).ShowByType(1);
    }
    public void StartTremCallBack()
    {
        if (!UnlockFunctionManager.instance.IsUnlockByFunctionType(Function_Type.Equipment_Star))
        {
            UnlockFunctionManager.instance.ShowUnlockTaskName(Function_Type.Equipment_Star);
            return;
        }
        UIManager.instance.OpenUI<UIProperties>(PanelShowStyle.Nomal).ShowByType(3);
    }
    public void InlayTremCallBack()
    {
        if (!UnlockFunctionManager.instance.IsUnlockByFunctionType(Function_Type.Gem_Fun))
        {
            UnlockFunctionManager.instance.ShowUnlockTaskName(Function_Type.Gem_Fun);
            return;
        }
        UIManager.instance.OpenUI<UIProperties>(PanelShowStyle.Nomal).ShowByType(2);
    }
    /// <summary>
    /// Toggles the PK tips. The localized text stores line breaks as the literal characters /n, and
    /// these are turned into real newlines here.
    /// </summary>
    public void TipsCallBack()
    {
        PKTips.SetActive(!PKTips.activeSelf);
        TipLabel.text = string.Empty;
        TipLabel.text = Helpers.Language(990616).Replace("/n", "\n");
    }
    /// <summary>
    /// Each flag is true while its rotate area is held down; the press handlers below set and clear
    /// them.
    /// </summary>
    private bool m_modelLeftB;
    private bool m_modelRightB;

    /// <summary>
    /// On release the hold timer restarts at zero, so the next press must again pass 0.01 seconds
    /// before it rotates.
    /// </summary>
    void ModelLeftCallBack(GameObject sender, bool pased)
    {
        if (pased)
        {
            m_modelLeftB = true;
        }
        else
        {
            time = 0;
            m_modelLeftB = false;
        }
    }

    void ModelRightCallBack(GameObject sender, bool pased)
    {
        if (pased)
        {
            m_modelRightB = true;
        }
        else
        {
            time = 0;
            m_modelRightB = false;
        }
    }

    /// <summary>
    /// Seconds the current press has been held, summed by ModelSpwin.
    /// </summary>
    float time = 0;
    /// <summary>
    /// Each call while an area is held adds the frame time. Once past 0.01 seconds it turns the
    /// mount 5 degrees about Y, positive for left and negative for right, and left wins when both
    /// are held. Premultiplying applies the turn about the parent's axes.
    /// </summary>
    void ModelSpwin()
    {
        if (m_modelLeftB == true)
        {
            time += Time.deltaTime;
            if (time > 0.01f)
            {
                m_ModelTran.localRotation = Quaternion.Euler(0, 5, 0) * m_ModelTran.localRotation;
            }
        }
        else if (m_modelRightB == true)
        {
            time += Time.deltaTime;
            if (time > 0.01f)
            {
                m_ModelTran.localRotation = Quaternion.Euler(0, -5, 0) * m_ModelTran.localRotation;
            }

        }
    }


    /// <summary>
    /// Builds the display copy of the player over three frames. First it clones and tints the
    /// player mesh, drops its wing, and mounts it under m_ModelTran on the UI layer. A frame later
    /// it repeats the layer pass and sets render queue 2000. Another frame later it moves the
    /// weapon's mesh object onto the UI layer.
    /// </summary>
    IEnumerator InitModel()
    {
        GameObject player = MainCharacter.instance.m_control.m_meshController.gameObject;
        if (player != null)
        {

            m_character = Instantiate(player) as GameObject;
            if (m_character != null)
            {
                SkinnedMeshRenderer[] renders = m_character.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
                if (renders != null && SceneColorInstance.instance != null)
                {
                    foreach (SkinnedMeshRenderer render in renders)
                    {
                        // Reading material gives each renderer its own material instance, so the
                        // scene-colour tint does not change the live player's shared material.
                        render.material.SetColor("_Color", SceneColorInstance.instance.m_color);
                    }
                }
            }

      
            Wing wing = m_character.GetComponentInChildren<Wing>();
            if (wing != null)
            {
                // DestroyImmediate removes the wing at once, so the layer pass below skips it and
                // the shown model has no wing.
                GameObject.DestroyImmediate(wing.gameObject);
            }




            m_character.transform.parent = m_ModelTran.transform;
            m_character.transform.localPosition = Vector3.zero;
            m_character.transform.localRotation = Quaternion.Euler(Vector3.zero);
            m_character.transform.localScale = Vector3.one;

            // Passing true includes inactive children, so they move to the UI layer too.
            foreach (Transform tran in m_character.GetComponentsInChildren<Transform>(true))
            {
                tran.gameObject.layer = LayerDefault.UILayer;
            }
        }
        yield return null;
        if (m_character != null)
        {

            // Repeated one frame later so that objects present after that frame are also on the UI
            // layer.
            foreach (Transform tran in m_character.GetComponentsInChildren<Transform>(true))
            {
                tran.gameObject.layer = LayerDefault.UILayer;
            }

            m_ModelTran.GetComponent<ParticleRenderQueue>().renderQueue = 2000;
            PlayerMeshControl mesh = null;

            mesh = m_character.GetComponent<PlayerMeshControl>();
            if (mesh != null)
            {
                ParticleRenderQueue queue = mesh.gameObject.GetComponentInChildren<ParticleRenderQueue>();
                if (queue != null)
                {
                    queue.renderQueue = 2000;
                }
            }
            yield return null;


            // Finds the weapon bone through the PlayerMeshControl under the mount.
            // GetComponentInChildren<Transform> returns the mesh object's own transform, so only
            // that object moves to the UI layer, not its children.
            GameObject weapone = m_ModelTran.GetComponentInChildren<PlayerMeshControl>().m_weaponBone;
            Weapon weaponeObj = weapone.GetComponentInChildren<Weapon>();
            if (weaponeObj != null)
            {
                weaponeObj.m_meshController.GetComponentInChildren<Transform>().gameObject.layer = LayerDefault.UILayer;
            }

        
        }
    }

    /// <summary>
    /// Rebuilds the model on MainPlayerPanelModelChange only while the UIMainCharacter panel exists
    /// and is active; otherwise the event is ignored.
    /// </summary>
    void ModelChange()
    {

        if (UIManager.instance.GetUI<UIMainCharacter>() != null && UIManager.instance.GetUI<UIMainCharacter>().gameObject.activeSelf)
        {
            Destroy(m_character);
            StartCoroutine(InitModel());
        }
    }
    /// <summary>
    /// Only the current value and its label change here; m_lastFightingValue keeps the value set in
    /// Start.
    /// </summary>
    void MainPlayerFightingChange(int value)
    {
        m_currentFightingValue = value;
        BeginFightingChange();
    }

    /// <summary>
    /// 刷新战力显示
    /// </summary>
    void BeginFightingChange()
    {
        m_FightingValue.text = m_currentFightingValue.ToString();
    }

    /// <summary>
    /// Example: value 0 shows VIP0 and hides the VIP button, while value 3 shows VIP3 and shows the
    /// button.
    /// </summary>
    void MainPlayerVipChange(int value)
    {
        m_vipLvValue.text = "VIP" + value.ToString();
        m_vipLvBt.gameObject.SetActive(value >= 1);
    }
    /// <summary>
    /// Closes this panel, clears UIManager state, then opens the VIP panel on its privilege page.
    /// </summary>
    public void VipBtnCallBack()
    {
        UIManager.instance.CloseUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal);

        UIManager.instance.ClearState();
        UIManager.instance.OpenUI<UIVipPrepaid>(PanelShowStyle.CenterScaleBigNomal).ShowVIPPanel(VIPShowType.Privilege);

    }

    /// <summary>
    /// VIP红点提示，玩家每日可领取一次VIP礼包，要在ui上提示玩家，可以领取VIP礼包是否领取
    /// </summary>
    void VipReminder()
    {
        // Checks VIP levels 1 through the player's level and skips index 0, so Datas must have at
        // least VipLevel + 1 entries. The dot lights if any checked level's daily award is CanGet
        // while DailyGet is false; e.g. VipLevel 2 checks vds[1] and vds[2].
        bool result = false;



        VIP[] vds = VIPHelper.instance.Datas;
        for (int i = 1; i <= Helpers.playerData.VipLevel; i++)
        {
            if (vds[i].dailyState == VipAwardState_Type.CanGet && VIPHelper.instance.DailyGet == false)
            {
                result = true;
                break;
            }
        }

        // A missing reminder object is skipped, and SetActive is called only when the state
        // differs.
        if (m_vipReminder != null && m_vipReminder.activeSelf != result)
        {
            m_vipReminder.SetActive(result);
        }
    }
    /// <summary>
    /// Refreshes one slot cell on MainPlayerEquipChange, where part is both the m_Goods index and
    /// the EquipPart value. An empty slot clears the icon, quality, level, back and lock, and
    /// passes zeros to StrengLevelShowParticle. A filled slot redraws like InitMainEquip and passes
    /// the strengthen level and item ID.
    /// </summary>
    void EquipChange(int part)
    {
        
            UISprite sprite = m_Goods[part].FindChild(m_goodsprite).GetComponent<UISprite>();
            UILabel level = m_Goods[part].FindChild(m_goodlevel).GetComponent<UILabel>();
            UISprite sque = m_Goods[part].FindChild(m_goodque).GetComponent<UISprite>();
            EquipMents esm = GameGlobalData.instance.playerData.m_equips;
            EquipMent equipment = esm.GetEquipMent((CommonEnum.EquipPart)part);
            Item item = equipment.m_Item;
            if (item == null || equipment == null)
            {
                sprite.spriteName = string.Empty;
                level.text = string.Empty;
                level.gameObject.SetActive(false);
                sque.spriteName = string.Empty;
                m_Goods[part].FindChild("back").gameObject.SetActive(false);
                m_Goods[part].FindChild("lock").gameObject.SetActive(false);
                Helpers.instance.StrengLevelShowParticle(0, m_Goods[part].gameObject, 0);
            }
            else
            {
                sprite.spriteName = item.Icon;
                sprite.MakePixelPerfect();
                sque.spriteName = Helpers.instance.GetQualityIconName(item.Quality);
                sque.MakePixelPerfect();
                level.text = "+" + equipment.m_curStrongLv.ToString();
                level.gameObject.SetActive(true);
                m_Goods[part].FindChild("back").gameObject.SetActive(true);
                if (item.Bind == 1)
                {
                    m_Goods[part].FindChild("lock").gameObject.SetActive(true);
                }
                else
                {
                    m_Goods[part].FindChild("lock").gameObject.SetActive(false);
                }
                // From the fashion slot onward, the level label set just above is hidden again.
                if (part < (int)EquipPart.EquipPart_Fashion)
                {
                    level.gameObject.SetActive(true);
                }
                else
                {
                    level.gameObject.SetActive(false);
                }
                Helpers.instance.StrengLevelShowParticle(equipment.m_curStrongLv, m_Goods[part].gameObject, item.ID);
        }
    }

    /// <summary>
    /// Applies strengthen particles to slots 0 through EquipPart_Fashion. Equipped slots pass their
    /// strengthen level and item ID, and empty slots below index 12 pass zeros.
    /// </summary>
    void InitEffect()
    {
       
        PlayerData playerdata = GameGlobalData.instance.playerData;
        for (int i = 0; i < playerdata.m_equips.m_equips.Length; i++)
        {
            if (i > (int)EquipPart.EquipPart_Fashion)
            {
                break;
            }
            EquipMent equipment = playerdata.m_equips.GetEquipMent((CommonEnum.EquipPart)i);
            Item item = equipment.m_Item;

            if (item == null || equipment == null)
            {
                if (i < 12)
                {
                    Helpers.instance.StrengLevelShowParticle(0, m_Goods[i].gameObject, 0);
                }
                }
            else
            {          
                Helpers.instance.StrengLevelShowParticle(equipment.m_curStrongLv, m_Goods[i].gameObject, item.ID);
            }
        }
    }

    /// <summary>
    /// 点击装备格子调出详细信息
    /// </summary>
    /// <param name="sender"></param>
    void EquipCallBack(GameObject sender)
    {
        // Finds the clicked cell by comparing object names, so cell names must be distinct, and
        // uses the matching index as the EquipPart. An empty slot opens nothing; otherwise
        // m_CurrentPart is stored and that equipment is shown in UIGoodsTips.
        for (int i = 0; i < m_Goods.Count; i++)
        {
            if (sender.name.Equals(m_Goods[i].name))
            {
                EquipMents esm = GameGlobalData.instance.playerData.m_equips;
                if (esm.GetEquipMentItem((CommonEnum.EquipPart)i) == null)
                {
                    return;
                }
                esm.m_CurrentPart = (CommonEnum.EquipPart)i;
                UIManager.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_EQUIP, esm.GetEquipMent(esm.m_CurrentPart), false);
            }

        }
    }
    void ChangeLevelInfo(int level)
    {
        m_LevelValue.text = level.ToString();
    }

    void ChangePkValueInfo(int pkvalue)
    {
        m_PKValue.text = pkvalue.ToString();
    }


    /// <summary>
    /// Title ID 0 shows a fixed localized default. Any other ID is looked up in TitleDefManager,
    /// and an ID with no entry leaves the label unchanged.
    /// </summary>
    void SetMineTitleData()
    {
        if (MainCharacter.instance.m_control.Info.m_titleID == 0)
        {
            m_TitleValue.text = Helpers.Language(800018);
            return;
        }
        TitleDef mtd = TitleDefManager.instance.GetDataByID(MainCharacter.instance.m_control.Info.m_titleID);
        if (mtd != null)
        {
            m_TitleValue.text = Helpers.instance.GetLanguageString(mtd.m_name);
        }
    }
}
