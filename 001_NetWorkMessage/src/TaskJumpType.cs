/// <summary>
/// Task_kdDef.m_openType, what a task shortcut does: None flies to a map position, UI and Activity
/// open a panel, FirstPay opens the first-pay panel.
/// </summary>
public enum TaskJumpType
{
    None = 0,
    UI = 1,
    Activity = 2,
    FirstPay = 3,
}
