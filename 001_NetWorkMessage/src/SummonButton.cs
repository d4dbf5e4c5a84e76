/*
 * Shows this button only while a summoned world boss is active, keeps a minutes-and-seconds
 * countdown label up to date, and on click leads the player through a confirmation, an item-count
 * check and a level check before asking the map server for a transfer. Visibility starts from
 * SummonManager state in Awake and afterwards follows the Summon_Boss and Summon_Boss_Dead UI
 * events. The countdown and the transfer message both read position, map, line and timing data
 * from the shared SummonManager.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using SingleInstance;

public class SummonButton : MonoBehaviour {

    [SerializeField] private UILabel m_lable;
    [SerializeField] private UIGrid m_grid;
    
    
    private string m_format;

    /// <summary>
    /// A non-null m_time is treated as a running boss timer, so the button starts open; otherwise
    /// it starts closed.
    /// </summary>
    private void Awake() {
        if (SingleInstance<SummonManager>.instance.m_time != null)
        {
            Open();
        }
        else
            Close();

        // OnDestroy removes these same two handlers, so the event manager stops calling into a
        // destroyed button.
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Summon_Boss, Open);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Summon_Boss_Dead, Close);
        // FixedUpdate fills this format with minutes as argument 0 and seconds as argument 1.
        m_format = SingleInstance<LanguageManager>.instance.GetValueById(10153);
        m_lable.gameObject.SetActive(SingleInstance<SummonManager>.instance.m_bShowCountDown);
    }

    private void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Summon_Boss, Open);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Summon_Boss_Dead, Close);
    }

    public void Open()
    {
        gameObject.SetActive(true);
        // Asks the NGUI grid to lay out its children again, since this button has just become
        // active among them.
        m_grid.repositionNow = true;
        m_lable.gameObject.SetActive(SingleInstance<SummonManager>.instance.m_bShowCountDown);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    private void FixedUpdate()
    {
        if (SingleInstance<SummonManager>.instance.m_bShowCountDown && SingleInstance<SummonManager>.instance.m_time != null)
        {
            // Remaining whole seconds are the boss duration minus elapsed time, truncated; for
            // example, 300 minus 125.7 gives 174, shown as 2 minutes and 54 seconds.
            int nTime = (int)(SingleInstance<SummonManager>.instance.m_worldBossTime - SingleInstance<SummonManager>.instance.m_time.GetPassTime());
            // When time runs out, the manager closes and clears the boss, and the label is still
            // written for this step.
            if (nTime <= 0)
            {
                SingleInstance<SummonManager>.instance.CloseWorldBoss();
                SingleInstance<SummonManager>.instance.Clear();
            }
            int nSecond = nTime % 60;
            int nMinate = nTime / 60;
            m_lable.text = string.Format(m_format, nMinate, nSecond);
        }
    }

    public void Click()
    {
        if (SingleInstance<SummonManager>.instance.m_worldBoss)
        {
            string strText = SingleInstance<LanguageManager>.instance.GetValueById(10150);
            MonsterPropertyDef prop = SingleInstance<MonsterPropertyDefManager>.instance.GetDataByID(SingleInstance<SummonManager>.instance.m_monsterID);
            strText = string.Format(strText, prop.m_monster_name.Language());
            UIHelper.ShowHintOkCancal(strText, () => { 
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            }, () => {
                // Confirm branch: with fewer than 2 of this item, a second hint offers to open the
                // mall instead of transferring.
                int num = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItemNum(40000004);
                if (num < 2)
                {
                    string strTile = SingleInstance<LanguageManager>.instance.GetValueById(10061);
                    string strOK = SingleInstance<LanguageManager>.instance.GetValueById(70001);
                    string strCancel = SingleInstance<LanguageManager>.instance.GetValueById(70002);
                    UICommonHint ui = SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
                    ui.SetHint(HintType.Soul_Coin,strTile, strCancel,
                    () =>
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    }, SingleInstance<Helpers>.instance.GetLanguageString(950062), () =>
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                        SingleInstance<UIManager>.instance.OpenUI<UIMall>(PanelShowStyle.CenterScaleBigNomal);
                    });
                }
                else
                {
                    
                    // Below the map's minimum level, a message shows the required level, the hint
                    // closes and nothing is sent.
                    if (Helpers.playerInfo.m_level < SingleInstance<MapDefManager>.instance.GetDataByID(SingleInstance<SummonManager>.instance.m_mapID).m_minLevel)
                    {
                        SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, string.Format(Helpers.Language(940601), SingleInstance<MapDefManager>.instance.GetDataByID(SingleInstance<SummonManager>.instance.m_mapID).m_minLevel));
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                        return;
                    }
                  
                    // ShoseFun is handed over as the callback, together with the target map's id.
                    SingleInstance<Helpers>.instance.ShoseFun(SingleInstance<MapDefManager>.instance.GetDataByID(SingleInstance<SummonManager>.instance.m_mapID).m_id, ShoseFun);
                }
            });
        }
        else
        {
			// No world boss is active, so only an OK hint is shown.
			UIHelper.ShowHintOnlyOK(SingleInstance<LanguageManager>.instance.GetValueById(10164));
        }
    }

    private void ShoseFun()
    {

        // The transfer request takes its map, x, y and line from SummonManager, with z fixed at 0.
        c2gs_pre_transfer_shoes msg = new c2gs_pre_transfer_shoes();
        msg.map_data_id = SingleInstance<SummonManager>.instance.m_mapID;
        msg.x = SingleInstance<SummonManager>.instance.m_posX;
        msg.y = SingleInstance<SummonManager>.instance.m_posY;
        msg.z = 0;
        msg.use_type = 7;
        msg.use_id = 0;
        msg.line_id = SingleInstance<SummonManager>.instance.m_lineID;
        SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_pre_transfer_shoes);

        // Closes the confirmation hint that was left open by the confirm branch.
        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
    }
}
