/*
 * Buttons of the camp selection panel. SeleteF, SeleteB and SeleteRand send a choose-camp request
 * with WEI, SHU or NONE. Close hides the panel and turns the bottom buttons off.
 */
using System;
using UnityEngine;
using SingleInstance;
public class UISeleteCampMeshControl : MonoBehaviour
{

	public void Close()
	{
        SingleInstance<UIManager>.instance.CloseUI<UISeleteCamp>(PanelShowStyle.CenterScaleBigNomal);
		MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.bIsBottomFlag = false;
		SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, null);
	}
	public void SeleteF()
	{
        SendSeleteMessage((int)CampDef.WEI);
	}
	public void SeleteB()
	{
        SendSeleteMessage((int)CampDef.SHU);
	}
    public void SeleteRand()
    {
        SendSeleteMessage((int)CampDef.NONE);
    }
    private void SendSeleteMessage(int index)
    {
        // Values below NONE or above 3 are dropped without sending a request.
        if (index < (int)CampDef.NONE || index > 3)
            return;
        ProtoNetWorkMessage.c2gs_choose_camp cs = new ProtoNetWorkMessage.c2gs_choose_camp();
        cs.camp_id = index;
        SingleInstance<MapServer>.instance.Send(cs, ProtoNetWorkMessage.GameCode.cmd_c2gs_choose_camp);
    }
}
