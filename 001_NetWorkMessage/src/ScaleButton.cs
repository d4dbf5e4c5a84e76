/*
 * Switches a tab-style button between clicked and normal looks by swapping its background sprite
 * and label style. Awake records the sprite name set in the editor, so that NormalState and
 * Release can restore it later.
 */
using DataCenter;
using UnityEngine;

public class ScaleButton : MonoBehaviour
{
	public delegate void VoidGate();
	[SerializeField]
	private UISprite m_back;
	[SerializeField]
	private string m_clickSpriteName;
	[SerializeField]
	private UILabel m_text;
	[SerializeField]
	private Color m_normalColor;
	[SerializeField]
	private Color m_clickColor;
	[SerializeField]
	private UIEventEnum m_enum;
	/// <summary>
	/// Empty until Awake runs, and stays empty if m_back is null.
	/// </summary>
	private string m_nomalSpriteName = string.Empty;

	private void Awake()
	{
		if(m_back != null)
		{
			m_nomalSpriteName = m_back.spriteName;
		}
	}

    public void Click()
    {
        ClickState();
    }

    /// <summary>
    /// Release restores the label with the fixed m_normalColor, while NormalState applies the
    /// shared TopTabUnSelect label style.
    /// </summary>
    public void Release()
    {
		if(m_text != null)
		{
			m_text.color = m_normalColor;
		}
		if(m_back != null)
		{
			m_back.spriteName = m_nomalSpriteName;
			// NGUI's MakePixelPerfect resizes the widget to the restored sprite's own size.
			m_back.MakePixelPerfect();
		}
    }
	
	public void ClickState()
	{
		// With no click sprite configured, the background stays unchanged but the label style is
		// still applied.
		if(!string.IsNullOrEmpty(m_clickSpriteName) && m_back!=null)
		{
			m_back.spriteName = m_clickSpriteName;
			m_back.MakePixelPerfect();
		}
		if(m_text != null)
		{
			Helpers.instance.SetLableAttribute(m_text,LabelStyle.TopTabSelect);
		}
	}
	
	public void NormalState()
	{
		if(m_text != null)
		{
			Helpers.instance.SetLableAttribute(m_text,LabelStyle.TopTabUnSelect);
		}
		if(m_back != null)
		{
			m_back.spriteName = m_nomalSpriteName;
			m_back.MakePixelPerfect();
		}
	}
}
