/*
 * Contract for a UI panel: show or hide it, get its anchor and GameObject, and send it commands.
 */
using UnityEngine;

public interface IUIPanel
{
    void Show();

    void Hide();

    /// <summary>
    /// 窗体UIAnchor对齐方式
    /// </summary>
    UIAnchorEnum SetAnchor();

    GameObject GetGameObject();

    bool IsShield();

    void SetCommand(string Command);

    bool NeedProperty();
}
