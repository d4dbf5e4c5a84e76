/*
 * Names the panel object and loads its resource by that name. It raises PurgatorySuccessInit both
 * when loading succeeds and on each Show, so PurgatorySuccess's Init runs every time.
 */
using SingleInstance;

public class UIPurgatorySuccess : UIPanelBase<UIPanelControl, UIDataInfoBase> {
	private const string Name = "UIPurgatorySuccess";

	void Start() {
		name = Name;
		InitResource (Name, InstantiateComplete);
	}
	
	private void InstantiateComplete(bool state) {
		if (state) {
			SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatorySuccessInit);
		}
	}

	public override void Show ()
	{
		base.Show ();
		SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent (UIEventEnum.PurgatorySuccessInit);
	}
}
