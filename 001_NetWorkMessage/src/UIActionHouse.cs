/*
 * Auction house panel that loads its UIAuctionHouse resource and wires the Close button to close
 * the panel. Each time it is shown, it sends an auction open request to the server.
 */
using UnityEngine;

public class UIActionHouse : UIPanelBase<UIPanelControl, UIDataInfoBase> {
    private const string Name = "UIAuctionHouse";
    // Use this for initialization
    void Start () {
        this.name = Name;
        InitResource(Name, InitMeshOver);
    }
    private void InitMeshOver(bool b)
    {
        // This runs only after a successful load. The Close button is looked up under the child
        // named UIAuctionHouse(Clone).
        if (b)
            UIEventListener.Get(transform.FindChild(Name + "(Clone)/Close").gameObject).onClick = go => UIManager.instance.CloseUI<UIActionHouse>(PanelShowStyle.CenterScaleBigNomal);
    }
	public override void Show()
	{
        SendMessage();
		base.Show();
	}
	public override void Hide()
	{
		base.Hide ();
	}
	public override bool IsShield ()
     {
		return true;
	}
	public override bool NeedProperty ()
	{
		return true;
	}
    //----------------------------------------
    //Function
    private void SendMessage()
    {
        ProtoNetWorkMessage.c2gs_auction_open Open = new ProtoNetWorkMessage.c2gs_auction_open();
        SingleInstance.SingleInstance<MapServer>.instance.Send(Open, ProtoNetWorkMessage.GameCode.cmd_c2gs_auction_open);
    }
}
