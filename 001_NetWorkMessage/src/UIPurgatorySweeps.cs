/*
 * Names the panel object and loads its resource by that name. It raises PurgatorySweepsInit both
 * when loading succeeds and on each Show, so PurgatorySweeps restarts its playback every time.
 */
using SingleInstance;

public class UIPurgatorySweeps : UIPanelBase<UIPanelControl, UIDataInfoBase> {
	private const string Name = "UIPurgatorySweeps";

	void Start() {
		name = Name;
		InitResource (Name, InstantiateComplete);
	}
	
	private void InstantiateComplete(bool state) {
		if (state) {
			SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent (UIEventEnum.PurgatorySweepsInit);
		}
	}

	public override void Show ()
	{
		base.Show ();
		SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent (UIEventEnum.PurgatorySweepsInit);
	}
}
