/*
 * Switches the right half of the character panel between four views: equipment, attributes, wings
 * and the king panel. Each tab callback shows its own panel and hides the other three. The
 * equipment, attribute and wing tabs each disable their own button and take the selected label
 * style and sprite, while the other tabs get the unselected ones. FixedUpdate keeps the bag reward
 * reminder in step with the bag, and OnRecaver returns the panel to the equipment tab.
 */
using UnityEngine;
using CommonUtils;

public class characterRight : MonoBehaviour {

    /// <summary>
    /// Sprite names by usage: STRING_5 marks an unselected tab and STRING_6 the selected tab.
    /// </summary>
    private const string STRING_5 = "1button_mingcheng2";
    private const string STRING_6 = "1button_mingcheng1";

    [SerializeField]
    private characterEquipPanel m_equipPanel;
    [SerializeField]
    private characterAttributePanel m_attributePanel;
    [SerializeField]
    private characterWingPanel m_wingPanel;
    [SerializeField]
    private CharacterKingPanel m_kingPanel;

    [SerializeField]
    private UILabel m_equipBtnValue;
    [SerializeField]
    private UILabel m_attributeBtnValue;
    [SerializeField]
    private UILabel m_wingBtnValue;
    [SerializeField]
    private UISprite m_equipSprite;
    [SerializeField]
    private UISprite m_attributeSprite;
    [SerializeField]
    private UISprite m_wingSprite;
    [SerializeField]
    private UIButton m_equipBtn;
    [SerializeField]
    private UIButton m_attributeBtn;
    [SerializeField]
    private UIButton m_wingBtn;

    [SerializeField]
    private GameObject m_kingBtn;


    [SerializeField]
    private GameObject m_packageReminder;

    /// <summary>
    /// Last result of Helpers.BagHaveRewordItem, polled each FixedUpdate.
    /// </summary>
    private bool m_packageHasReword;


    void Start()
    {
        // The reminder starts hidden; the first FixedUpdate sets it from the bag.
        m_packageReminder.SetActive(false);
        // The king tab is a plain GameObject with a click listener, not one of the UIButton
        // fields.
        UIEventListener.Get(m_kingBtn).onClick = KingBtnCallBack;
    }

    /// <summary>
    /// Polls the bag on every physics step and calls SetActive only when the reminder's state
    /// differs.
    /// </summary>
    void FixedUpdate()
    {
        m_packageHasReword=Helpers.BagHaveRewordItem();
        if (m_packageReminder.activeSelf != m_packageHasReword)
        {
            m_packageReminder.SetActive(m_packageHasReword);
        }
    }


    //charcterPanel始终显示一个
    public void OnRecaver()
    {
        // Recovering the panel always returns it to the equipment tab.
        EquipBtnChangeCallBack();
    }


    /// <summary>
    /// Shows the equipment panel in warehouse mode when the current left menu is Menu_WHouse, and
    /// in character mode for any other menu.
    /// </summary>
    public void EquipBtnChangeCallBack()
    {
        if (Helpers.instance.CURRENT_PACKAGELEFT == PackageLeftMenu.Menu_WHouse)
        {
            m_equipPanel.OnShow(PackageLeftMenu.Menu_WHouse);
        }
        else
        {
            m_equipPanel.OnShow(PackageLeftMenu.Menu_Character);
        }
        m_wingPanel.gameObject.SetActive(false);
        m_attributePanel.OnShow(false);
        m_kingPanel.OnHide();

        Helpers.instance.SetLableAttribute(m_attributeBtnValue, LabelStyle.TopTabUnSelect);
        Helpers.instance.SetLableAttribute(m_wingBtnValue, LabelStyle.TopTabUnSelect); 
        Helpers.instance.SetLableAttribute(m_equipBtnValue, LabelStyle.TopTabSelect);

        m_equipBtn.isEnabled = false;
        m_attributeBtn.isEnabled = true;
        m_wingBtn.isEnabled = true;

        m_equipSprite.spriteName = STRING_6;
        m_attributeSprite.spriteName = STRING_5;
        m_wingSprite.spriteName = STRING_5;

        // MakePixelPerfect resizes each sprite to fit its newly assigned image.
        m_equipSprite.MakePixelPerfect();
        m_attributeSprite.MakePixelPerfect();
        m_wingSprite.MakePixelPerfect();

       
    }

    /// <summary>
    /// Shows the attribute panel through OnShow(true), hides the other views and marks the
    /// attribute tab as selected.
    /// </summary>
    public void AttributeBtnChangeCallBack()
    {
        
        m_equipPanel.OnHide();
        m_wingPanel.gameObject.SetActive(false);
        m_attributePanel.OnShow(true);
        m_kingPanel.OnHide();

        Helpers.instance.SetLableAttribute(m_equipBtnValue, LabelStyle.TopTabUnSelect);
        Helpers.instance.SetLableAttribute(m_wingBtnValue, LabelStyle.TopTabUnSelect);
        Helpers.instance.SetLableAttribute(m_attributeBtnValue, LabelStyle.TopTabSelect);

        m_equipBtn.isEnabled = true;
        m_attributeBtn.isEnabled = false;
        m_wingBtn.isEnabled = true;

        m_equipSprite.spriteName = STRING_5;
        m_attributeSprite.spriteName = STRING_6;
        m_wingSprite.spriteName = STRING_5;

        m_equipSprite.MakePixelPerfect();
        m_attributeSprite.MakePixelPerfect();
        m_wingSprite.MakePixelPerfect();
    }


    public void WingBtnCallBack()
    {
        // While wings are locked, only the unlock task is shown and the tabs keep their current
        // state.
        if (!UnlockFunctionManager.instance.IsUnlockByFunctionType(Function_Type.Wing_Fun))
        {
            UnlockFunctionManager.instance.ShowUnlockTaskName(Function_Type.Wing_Fun);
        }
        else
        {
            m_attributePanel.OnShow(false);
            m_wingPanel.gameObject.SetActive(true);
            m_equipPanel.OnHide();
            m_kingPanel.OnHide();

            m_equipBtn.isEnabled = true;
            m_attributeBtn.isEnabled = true;
            m_wingBtn.isEnabled = false;

            m_equipSprite.spriteName = STRING_5;
            m_attributeSprite.spriteName = STRING_5;
            m_wingSprite.spriteName = STRING_6;

            Helpers.instance.SetLableAttribute(m_equipBtnValue, LabelStyle.TopTabUnSelect);
            Helpers.instance.SetLableAttribute(m_attributeBtnValue, LabelStyle.TopTabUnSelect);
            Helpers.instance.SetLableAttribute(m_wingBtnValue, LabelStyle.TopTabSelect);

            m_equipSprite.MakePixelPerfect();
            m_attributeSprite.MakePixelPerfect();
            m_wingSprite.MakePixelPerfect();
        }

        
    }

    /// <summary>
    /// 霸业显示
    /// </summary>
    /// <param name="sender"></param>
    void KingBtnCallBack(GameObject sender)
    {
        // Leaves all three tab buttons enabled with unselected styles and sprites, and shows the
        // king panel last.
        m_attributePanel.OnShow(false);
        m_wingPanel.gameObject.SetActive(false);
        m_equipPanel.OnHide();

        m_equipBtn.isEnabled = true;
        m_attributeBtn.isEnabled = true;
        m_wingBtn.isEnabled = true;

        m_equipSprite.spriteName = STRING_5;
        m_attributeSprite.spriteName = STRING_5;
        m_wingSprite.spriteName = STRING_5;


        Helpers.instance.SetLableAttribute(m_equipBtnValue, LabelStyle.TopTabUnSelect);
        Helpers.instance.SetLableAttribute(m_attributeBtnValue, LabelStyle.TopTabUnSelect);
        Helpers.instance.SetLableAttribute(m_wingBtnValue, LabelStyle.TopTabUnSelect);

        m_equipSprite.MakePixelPerfect();
        m_attributeSprite.MakePixelPerfect();
        m_wingSprite.MakePixelPerfect();

        m_kingPanel.OnShow();
    }
}
