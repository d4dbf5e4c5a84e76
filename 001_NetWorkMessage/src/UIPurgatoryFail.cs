/*
 * Names the panel object and loads its resource by that name. It raises PurgatoryFailInit both
 * when loading succeeds and on each Show, so PurgatoryFail's Init runs every time.
 */
using SingleInstance;

public class UIPurgatoryFail : UIPanelBase<UIPanelControl, UIDataInfoBase> {
	private const string Name = "UIPurgatoryFail";

	void Start() {
		name = Name;
		InitResource (Name, InstantiateComplete);
	}

	private void InstantiateComplete(bool state) {
		if (state) {
			SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent (UIEventEnum.PurgatoryFailInit);
		}
	}

	public override void Show ()
	{
		base.Show ();
		SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent (UIEventEnum.PurgatoryFailInit);
	}
}
