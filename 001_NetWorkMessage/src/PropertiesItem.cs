using UnityEngine;

/// <summary>
/// One row of the attribute change list: the changed attribute's text and its up or down arrow.
/// </summary>
public class PropertiesItem : MonoBehaviour
{
    [SerializeField]
    private UILabel m_text;
    [SerializeField]
    private UISprite m_arrow;

    public void Set(string text, string arrowSprite)
    {
        m_text.text = text;
        m_arrow.spriteName = arrowSprite;
        gameObject.SetActive(true);
    }
}
