/*
 * Closes the skill panel, restores the bottom bar and refreshes the skill reminders. When the
 * skill panel was reached from the book shop, it also passes a callback that reopens the shop.
 */
using UnityEngine;

public class CloseSkillButton : MonoBehaviour {
    /// <summary>
    /// Static, so the callback created last is shared by every instance.
    /// </summary>
    private static System.Action asj;
	void Start () {
        UIEventListener.Get(this.gameObject).onClick = Close;
	}
    private void Close(GameObject go)
    {
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UISkill>(PanelShowStyle.CenterScaleBigNomal);
        if(SingleInstance.SingleInstance<Helpers>.instance.IsOpenBookShop)
        {
            asj = new System.Action(() =>
            {
                SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIShop>(PanelShowStyle.Nomal);
            });
            // The book-shop flag is cleared right after this, so the shop is reopened only once
            // per trip.
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, asj);
            SingleInstance.SingleInstance<Helpers>.instance.IsOpenBookShop = false;
        }
		// Reports the skill bottom reminder using TipsManager.HavCanSkillUp.
		SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<BottomRemindType,bool> (UIEventEnum.BottomReminds, BottomRemindType.Skill, SingleInstance.SingleInstance<TipsManager>.instance.HavCanSkillUp);
		//重置
		UISkill.m_rowIndex = 1;
		SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.bIsBottomFlag = true;
        // Sent after the book-shop step, so the bar is turned back on even when the callback above
        // was passed.
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, true, null);
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.SkillReminder);
    }
}
