/*
 * One server entry in the selection grid. Init renders a ServerData's code, name, state-specific
 * label and role level, and shows the recommend marker. It draws the entry in the selected style
 * when it matches ServerDataManager.choiceServer. A click broadcasts ChoiceServer_Server with the
 * item, which ChoiceServer handles.
 */
using UnityEngine;
using SingleInstance;

public class ServerItem : MonoBehaviour {

    [SerializeField]
    private UIButton m_button;
    [SerializeField]
    private GameObject m_spriteNormal;
    [SerializeField]
    private GameObject m_spriteDisabled;
    [SerializeField]
    private UILabel m_code;
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_level;
    [SerializeField]
    private UISprite m_normal;
    [SerializeField]
    private UISprite m_diabled;
    [SerializeField]
    private GameObject m_newBcak;

    private ServerData m_data;

    #region 属性接口

    public ServerData data 
    {
        get { return m_data; }
    }

    #endregion

    #region 组件函数

    /// <summary>
    /// With null data the labels keep their previous text, but the item is still shown in the
    /// normal style.
    /// </summary>
    public void Init(ServerData data)
    {
        m_data = data;
        if (m_data != null)
        {
            m_newBcak.SetActive(data.isRecommend);
            // Splits the name into code and display name on ',' or ';'; a name without a separator
            // gets an empty code.
            string[] serverCodeNames = data.name.Split(new char[] { ',', ';' });
            if (serverCodeNames.Length == 1)
            {
                serverCodeNames = new string[] { string.Empty, data.name };
            }
            // State 100 disables the button so that server cannot be picked. States 10 and 1000
            // share label 930107, and unknown states show the raw code.
            switch (data.state)
            {
                case 0://标准
                    m_code.text = string.Format(Helpers.Language(930105), serverCodeNames[0]);
                    m_name.text = string.Format(Helpers.Language(760022), serverCodeNames[1]);
                    m_button.isEnabled = true;
                    break;
                case 1://推荐
                    m_code.text = string.Format(Helpers.Language(930106), serverCodeNames[0]);
                    m_name.text = string.Format(Helpers.Language(760022), serverCodeNames[1]);
                    m_button.isEnabled = true;
                    break;
                case 10://火爆
                    m_code.text = string.Format(Helpers.Language(930107), serverCodeNames[0]);
                    m_name.text = string.Format(Helpers.Language(760022), serverCodeNames[1]);
                    m_button.isEnabled = true;
                    break;
                case 100://维护
                    m_code.text = string.Format(Helpers.Language(930108), serverCodeNames[0]);
                    m_name.text = string.Format(Helpers.Language(760022), serverCodeNames[1]);
                    m_button.isEnabled = false;
                    break;
                case 1000://新服
                    m_code.text = string.Format(Helpers.Language(930107), serverCodeNames[0]);
                    m_name.text = string.Format(Helpers.Language(760022), serverCodeNames[1]);
                    m_button.isEnabled = true;
                    break;
                default:
                    m_code.text = serverCodeNames[0];
                    m_name.text = string.Format(Helpers.Language(760022), serverCodeNames[1]);
                    m_button.isEnabled = true;
                    break;
            }
            // A level of 0 or below shows no text; a positive level is formatted with text 10113.
            m_level.text = data.level <= 0 ? string.Empty : string.Format(Helpers.Language(10113), data.level);
        }
        Normal();
        gameObject.SetActive(true);
        // The currently chosen server is drawn in the disabled style. The check is skipped when
        // either choiceServer or data is null.
        if (data != null && SingleInstance<ServerDataManager>.instance.choiceServer != null
            && SingleInstance<ServerDataManager>.instance.choiceServer.id == data.id)
        {
            Disabled();
        }
    }

    public void Reset()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Unlike ServerAreaItem, this swaps the button's normal sprite instead of disabling it, so the
    /// chosen server can still be clicked.
    /// </summary>
    public void Normal()
    {
        m_button.normalSprite = m_normal.spriteName;
        m_spriteNormal.SetActive(true);
        m_spriteDisabled.SetActive(false);
    }

    public void Disabled()
    {
        m_button.normalSprite = m_diabled.spriteName;
        m_spriteNormal.SetActive(false);
        m_spriteDisabled.SetActive(true);
    }

    #endregion

    #region 外部接口

    public void ButtonOnClick()
    {
        SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.ChoiceServer_Server, this);
    }

    #endregion
}
