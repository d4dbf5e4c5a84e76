using UnityEngine;

/// <summary>
/// A label whose text can jump: a text set with jump bounces the label (m_tween) and bJump stays
/// set until a caller clears it, so callers know a jumping text is showing.
/// </summary>
public class UIJumpLabel : MonoBehaviour
{
    [SerializeField]
    private UILabel m_label;
    [SerializeField]
    private UITweener m_tween;

    public bool bJump;

    public void SetText(string text, bool jump = false)
    {
        m_label.text = text;
        bJump = jump;
        if (m_tween != null)
        {
            m_tween.enabled = jump;
            if (jump)
            {
                m_tween.ResetToBeginning();
                m_tween.PlayForward();
            }
        }
    }
}
