/*
 * Content of the camp kill tips panel. It listens for the refresh event to pop and show the next
 * notice, and Close steps through queued notices until none remain. Go checks the player's level
 * against the target map before asking for a shoe transfer to the notice's position. Every action
 * reads the current notice kept in CampKillData.
 */
using UnityEngine;
using SingleInstance;
using UnityCommon.DebugTools;
public class UICampKillTIpsControl : MonoBehaviour
{
    [SerializeField]
    private UILabel m_text;
	void Awake ()
	{
		// The listener is removed in OnDestroy, so a destroyed panel stops receiving refreshes.
		SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.CampKill_Ref,Ref);
	}
	void OnDestroy()
	{
		SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.CampKill_Ref,Ref); 
	}
	public void Close()
	{
	    // Shows the next queued notice if there is one; the panel closes only when the stack is
	    // empty.
	    if(SingleInstance<CampKillData>.instance.PopData() != null)
		{
		    SetText(SingleInstance<CampKillData>.instance.GetCurData().m_str);
		}
		else
		{
		    SingleInstance<UIManager>.instance.CloseUI<UICampKillTips>(PanelShowStyle.Nomal);
		}
	}
	public void Go()
	{
	    CampKillData.CampKillDataInfo data = SingleInstance<CampKillData>.instance.GetCurData();
        // A player below the map's minimum level gets a message stating that level, and the panel
        // closes without sending a request.
        if(Helpers.playerInfo.m_level<SingleInstance<MapDefManager>.instance.GetDataByID(data.m_mapID).m_minLevel)
		{
		    SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage,string.Format(Helpers.Language(940601),SingleInstance<MapDefManager>.instance.GetDataByID(data.m_mapID).m_minLevel));
		    SingleInstance<UIManager>.instance.CloseUI<UICampKillTips>(PanelShowStyle.Nomal);
			return;
		}
        // ShoseFun is passed as a callback, so the transfer request is sent only when the helper
        // invokes it.
        SingleInstance<Helpers>.instance.ShoseFun(SingleInstance<MapDefManager>.instance.GetDataByID(data.m_mapID).m_id, ShoseFun);
	}
    private void ShoseFun()
    {
		CampKillData.CampKillDataInfo data = SingleInstance<CampKillData>.instance.GetCurData();
        ProtoNetWorkMessage.c2gs_pre_transfer_shoes cs = new ProtoNetWorkMessage.c2gs_pre_transfer_shoes();
		cs.map_data_id =  data.m_mapID; // 目标地图id
        cs.x = data.m_x; //x 坐标
        cs.y = data.m_y;  //y 坐标
        cs.z = 0;   //z 坐标
        cs.use_type = (int)ShoesUse_Type.ShoesUse_Camp;
        cs.use_id =  data.m_triangleIndex;
        cs.line_id = data.m_line;
		// The use type and triangle index are also stored on the auto action singleton along with
		// the request.
		SingleInstance<RoleAutoAction.AutoRealize>.instance.m_useType = ShoesUse_Type.ShoesUse_Camp;
		SingleInstance<RoleAutoAction.AutoRealize>.instance.m_useId = data.m_triangleIndex;
        DebugHelper.Log(DebugTypeEnum.Temp, "(int)AutoManager.instance.m_useType "+(int)SingleInstance<RoleAutoAction.AutoRealize>.instance.m_useType + "AutoManager.instance.m_useId" + SingleInstance<RoleAutoAction.AutoRealize>.instance.m_useId, true);
        SingleInstance<MapServer>.instance .Send(cs, ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_transfer_shoes);
		SingleInstance<UIManager>.instance.CloseUI<UICampKillTips>(PanelShowStyle.Nomal);
		AudioPlayHelper.PlaySFX(4032);
    }
	void Ref()
	{
	    // Each refresh consumes one notice. The text is then read straight from the current entry,
	    // so a notice must be queued.
	    SingleInstance<CampKillData>.instance.PopData();
		SetText(SingleInstance<CampKillData>.instance.GetCurData().m_str);
	}
	public void SetText(string text)
	{
	    m_text.text = text;
	}
}
