using UnityEngine;

/// <summary>
/// The round mask over a skill icon: Set fits it to the icon again (size, and one depth above it)
/// after the icon changed.
/// </summary>
public class SkillMask : MonoBehaviour
{
    [SerializeField]
    private UIWidget m_mask;

    public void Set()
    {
        UIWidget icon = GetComponent<UIWidget>();
        if (icon == null || m_mask == null)
        {
            return;
        }
        m_mask.width = icon.width;
        m_mask.height = icon.height;
        m_mask.depth = icon.depth + 1;
    }
}
