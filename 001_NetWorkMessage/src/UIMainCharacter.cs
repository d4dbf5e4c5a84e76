/*
 * Hosts the character screen: it loads its prefab by name, then wires a left part that shows
 * equipment and a right part that handles attributes. Each Show plays sound 4001 and, once loaded,
 * refreshes the left part and resets the right one, while Hide resets the left part first. A
 * ShowAttribute request made before loading finishes is remembered in isShowAttribute and replayed
 * by the load callback, so callers may ask for it at any time.
 */
using UnityEngine;
using SingleInstance;
using Mono.Xml;

public class UIMainCharacter : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    const string Name = "UIMainCharacter";
    characterLeft m_characterLeft = null;
    characterRight m_characterRight = null;
    bool b_Init = false;
    /// <summary>
    /// Set when ShowAttribute runs before the right part exists, and cleared once the request has
    /// been passed on.
    /// </summary>
    bool isShowAttribute = false;
    // Use this for initialization
    void Start()
    {
        name = Name;
        InitResource(Name, MeshInitOver);
    }

    void OnDestroy()
    {
    }
    #region substantive
    public override bool IsShield()
    {
        return true;
    }

    public override bool NeedProperty()
    {
        return true;
    }

    public override void Show()
    {
        base.Show();

        AudioPlayHelper.PlaySFX(4001);

        if (m_characterLeft != null)
        {
            m_characterLeft.InitMainEquip();

        }
        if (m_characterRight != null)
        {
            m_characterRight.OnRecaver();
        }
    }
    public override void Hide()
    {
        m_characterLeft.OnRecaver();
        base.Hide();
    }

    public void ShowAttribute()
    {
        if (m_characterRight != null)
        {
            m_characterRight.AttributeBtnChangeCallBack();
            isShowAttribute = false;
        }
        else
        {
            isShowAttribute = true;
        }
    }
    #endregion
    #region callback
    void MeshInitOver(bool b)
    {
        if (b)
        {
            b_Init = true;
            // Children are looked up under the instantiated "UIMainCharacter(Clone)" object, so
            // the prefab must keep Left and Right at these paths.
            m_characterLeft = transform.FindChild(string.Format("{0}(Clone)/Left", Name)).GetComponent<characterLeft>();
            m_characterRight = transform.FindChild(string.Format("{0}(Clone)/Right", Name)).GetComponent<characterRight>();
            m_characterLeft.InitMainEquip();
            if (isShowAttribute)
			{
				ShowAttribute();
            }
            else if (m_characterRight != null)
            {
                m_characterRight.OnRecaver();
            }
        }
    }
    #endregion
}
