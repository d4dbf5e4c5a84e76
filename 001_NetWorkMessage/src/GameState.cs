using UnityEngine;
using SingleInstance;

/// <summary>
/// A state of the game's top state machine. A state that has a screen opens its panel (by class
/// name) on enter and closes it on exit.
/// </summary>
public abstract class GameState : IState<Game>
{
    private IUIPanel m_panel;

    public abstract GameStateEnum StateType { get; }

    /// <summary>
    /// Class name of the state's panel; empty when the state has none.
    /// </summary>
    protected virtual string PanelName
    {
        get { return string.Empty; }
    }

    public virtual void Enter(Game game)
    {
        if (PanelName != string.Empty)
            m_panel = SingleInstance<UIManager>.instance.OpenUI(PanelName, PanelShowStyle.Nomal);
    }

    public virtual void Execute(Game game)
    {
    }

    public virtual void Exit(Game game)
    {
        // Closed through the generic CloseUI of the panel's class, the key OpenUI(name) used, so
        // shielding and return targets are undone as for any panel; a panel already gone is left.
        MonoBehaviour panel = m_panel as MonoBehaviour;
        if (panel != null)
            typeof(UIManager).GetMethod("CloseUI").MakeGenericMethod(panel.GetType())
                .Invoke(SingleInstance<UIManager>.instance, new object[] { PanelShowStyle.Nomal });
        m_panel = null;
    }
}
