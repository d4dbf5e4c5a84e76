/*
 * Draws one world-map entry and handles travel to its map. Init picks the background, name and
 * level text from the map def and the player's level, and SendMapMsg checks access before asking
 * for confirmation. On confirm, the player is teleported via ShoseFun when they hold enough of the
 * item or meet the free-use thresholds parsed in Awake. Otherwise a second prompt offers the mall.
 */
using UnityEngine;
using System.Collections;
using System;

public class MapMaxMonoBehaviour : MonoBehaviour 
{
    [SerializeField]
    public int TargetMapID = -1;
    [SerializeField]
    UISprite m_background;
    [SerializeField]
    UISprite m_head;
    [SerializeField]
    UILabel m_level;
    [SerializeField]
    UILabel m_name;
    MapDef m_mapDef;
    /// <summary>
    /// Free-use thresholds; int.MaxValue means no free use until Awake parses real values.
    /// </summary>
    private int m_freeUseVipLevelLimit = int.MaxValue;
    private int m_freeUseLevelLimit = int.MaxValue;
    /// <summary>
    /// Field initializers run when the component is created, so LanguageManager must be ready
    /// before this object is instantiated.
    /// </summary>
    private string ok = LanguageManager.instance.GetValueById(70001);
    private string cancel = LanguageManager.instance.GetValueById(70002);
    void Awake()
    {
        // Expects exactly two numbers separated by ',' or ';'. Any other count leaves both
        // thresholds at int.MaxValue.
        string[] param = Helpers.globalVariable.m_flyshoe.Split(new char[] { ',', ';' });
        if (param.Length == 2)
        {
            // int.TryParse writes 0 on failure, so a bad token sets that threshold to 0 and not to
            // int.MaxValue.
            int.TryParse(param[0], out m_freeUseVipLevelLimit);
            int.TryParse(param[1], out m_freeUseLevelLimit);
        }
    }
    public void Init(bool isInTheReplica = false)
    {
        Debug.Log("进入世界地图");
        if (m_mapDef == null)
        {
            m_mapDef = MapDefManager.instance.GetDataByID(TargetMapID);
            if(m_mapDef == null)
            {
                Debug.LogError("策划配置改了");
            }
        }
        // The current-map style passes no level to CommonUIShow, so the head sprite is shown with
        // the player's career portrait.
        if (isInTheReplica)
        {
            m_background.spriteName = "icon_sjdtzb";
            CommonUIShow("icon_sjdtzb", LanguageManager.instance.GetValueById(m_mapDef.m_mapName));
            switch ((CommonEnum.Career_Type)Helpers.playerInfo.m_career)
            {
                case CommonEnum.Career_Type.Warrior:
                    m_head.spriteName = "icon_zhanshitouxiang2";
		            break;
	            case CommonEnum.Career_Type.Master:
                    m_head.spriteName = "icon_fashitouxiang2";
		            break;
	            case CommonEnum.Career_Type.Taoist:
                    m_head.spriteName = "icon_daoshitouxiang2";
		            break;
            }
            return;
        }
        // -1 marks an entry with no map: it shows the not-open sprite and "?" as its level.
        if (TargetMapID.Equals(-1))
        {
            CommonUIShow("icon_sjdtwkf", "暂未开放", "?");
        }
        else if (Helpers.playerInfo.m_level < MapDefManager.instance.GetDataByID(TargetMapID).m_minLevel)
        {
            CommonUIShow("icon_sjdtwjs", LanguageManager.instance.GetValueById(m_mapDef.m_mapName), m_mapDef.m_minLevel.ToString());
        }
        else
        {
            CommonUIShow("icon_sjdtjs", LanguageManager.instance.GetValueById(m_mapDef.m_mapName), m_mapDef.m_minLevel.ToString());
        }
    }
    void CommonUIShow(string background, string name, string level = null)
    {
        m_background.spriteName = background;
        m_name.text = name;
        m_level.text = string.Format(LanguageManager.Instance.GetValueById(10113), level);
        // A null level means the current-map style, so the head is shown; any level string hides
        // it.
        if (level != null)
        {
            m_head.gameObject.SetActive(false);
        }
        else
        {
            m_head.gameObject.SetActive(true);
        }
    }
    public void SendMapMsg()
    {
        // Order of checks: no map (notice), 0 (silent return), level too low (notice with the
        // required level), then the confirmation dialog.
        if (TargetMapID.Equals(-1))
        {
            //模拟的
            UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, LanguageManager.instance.GetValueById(901501));
            return;
        }
        if (TargetMapID.Equals(0))
        {
            return;
        }
        if (Helpers.playerInfo.m_level < MapDefManager.instance.GetDataByID(TargetMapID).m_minLevel)
        {
            UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, string.Format(Helpers.Language(940601), MapDefManager.instance.GetDataByID(TargetMapID).m_minLevel));
            return;
        }
        string yesStr = LanguageManager.instance.GetValueById(901500);
        // The prompt appends the VIP threshold parsed in Awake to the base text.
        string yesSuccess = yesStr + "\n" + string.Format(Helpers.Language(10167), m_freeUseVipLevelLimit);

        var form = UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
        form.SetHint(HintType.MoneyAffirm, yesSuccess, cancel, () =>
        {
            UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
        }, ok, () =>
        {
            // Any one condition is enough: at least 2 of item 40000004, the VIP level threshold or
            // the player level threshold.
            if (GameGlobalData.instance.playerData.m_items.GetPackageIDItemNum(40000004) >= 2 || Helpers.playerData.VipLevel >= m_freeUseVipLevelLimit || Helpers.playerData.m_info.m_level >= m_freeUseLevelLimit)
            {
                RoleAutoAction.AutoRealize.instance.BeginAutoFight(false, 15);
                UIManager.instance.CloseUI<UIMap>(PanelShowStyle.Nomal);
                Helpers.instance.ShoseFun(MapDefManager.instance.GetDataByID(TargetMapID).m_id, ShoseFun);
            }
            else
            {
                UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                // Open waits 0.2 s, so the CloseUI below runs before the follow-up hint is opened.
                StartCoroutine(Open());
            }
            UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
        });
    }
    #region 飞鞋回调
    void ShoseFun()
    {
        ProtoNetWorkMessage.c2gs_pre_transfer_shoes shoes = new ProtoNetWorkMessage.c2gs_pre_transfer_shoes();
        shoes.map_data_id = TargetMapID;
        // The use type is stored on AutoRealize before sending so that it is recorded by the time
        // the server replies.
        shoes.use_type = (int)ShoesUse_Type.UT_Capital;
        RoleAutoAction.AutoRealize.instance.m_useType = (ShoesUse_Type)shoes.use_type;
        MapServer.instance.Send(shoes, ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_transfer_shoes);
    }
    IEnumerator Open()
    {
        yield return new WaitForSeconds(0.2f);
        string head = LanguageManager.instance.GetValueById(10061);
        var form = UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
        form.SetHint(HintType.MoneyAffirm, head, cancel, () =>
        {
            UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
        }, Helpers.instance.GetLanguageString(950062), () =>
        {
            UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            GetPathManger.instance.GoToMall(40000004);
        });
    }
    #endregion
}
