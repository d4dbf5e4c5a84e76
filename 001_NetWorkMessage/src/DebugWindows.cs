using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// In-game log window: shows the lines DebugHelper keeps while DebugHelper.m_showInWindow is on.
/// </summary>
public class DebugWindows : MonoBehaviour
{
    public bool m_visible = false;

    public List<DebugNodeData> Lines
    {
        get { return DebugHelper.s_windowData.m_data; }
    }

    /// <summary>
    /// The window's text, newest line last.
    /// </summary>
    public string GetText()
    {
        StringBuilder sb = new StringBuilder();
        foreach (DebugNodeData node in Lines)
            sb.AppendLine(node.ToString());
        return sb.ToString();
    }

    public void Toggle()
    {
        m_visible = !m_visible;
        DebugHelper.m_showInWindow = m_visible;
    }
}
