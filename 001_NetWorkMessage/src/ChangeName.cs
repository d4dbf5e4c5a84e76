/*
 * Drives the rename dialog. Awake localizes the fixed labels, each enable resets the input, and
 * Init shows the item icon and count. NameChange trims the input as the user types, and
 * RandomNameOnClick builds a name from two comma-separated word lists until no sensitive keyword
 * matches. SureOnClick rejects names containing any keyword; otherwise it closes the panel and
 * sends the rename request to the map server.
 */
using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;

public class ChangeName : MonoBehaviour 
{

    [SerializeField]
    private UILabel m_title;
    [SerializeField]
    private UILabel m_currentName;
    [SerializeField]
    private UILabel m_inputText;
    [SerializeField]
    private UIInput m_input;
    [SerializeField]
    private UILabel m_tips;
    [SerializeField]
    private UILabel m_cancel;
    [SerializeField]
    private UILabel m_sure;

    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UILabel m_number;

    void Awake()
    {
        m_title.text = Helpers.Language(902605);
        m_tips.text = Helpers.Language(920701);
        m_cancel.text = Helpers.Language(70002);
        m_sure.text = Helpers.Language(70001);
    }
    void OnEnable()
    {
        // Runs on every enable, so a reopened dialog starts with the prompt text and an empty
        // input.
        m_inputText.text = Helpers.Language(902603);
        m_input.value = string.Empty;
    }
    public void Init(Item item)
    {
        int num = 0;
        num = Helpers.GetPileNumber(item.ItemID);
        m_icon.spriteName = item.Icon;
        // Shows one over the value GetPileNumber returns for the item; for example, "1/3" when it
        // returns 3.
        m_number.text = "1/" + num;
    }
    public void NameChange()
    {
        //输入长度限制
        m_input.value = m_input.value.Replace(" ",string.Empty);
        // Length is counted after NGUI symbol stripping, but each pass cuts one raw character from
        // the end. For example, "abcdefgh" takes two passes to become "abcdef". The loop runs only
        // when the input has a positive character limit.
        while (m_input.characterLimit > 0 && (NGUIText.StripSymbols(m_input.value)).Length > 6)
        {
            m_input.value = m_input.value.Substring(0, m_input.value.Length - 1);
        }
    }
    public void RandomNameOnClick()
    {
        string[] headNameArray = null;
        string[] endNameArray = null;
        string nameString = SingleInstance<LanguageManager>.instance.GetValueById(20009);
        if (!string.IsNullOrEmpty(nameString))
            headNameArray = nameString.Split(',');
        nameString = SingleInstance<LanguageManager>.instance.GetValueById(20010);
        if (!string.IsNullOrEmpty(nameString))
            endNameArray = nameString.Split(',');

        // Each pass picks a fresh surname and given name; the loop ends only once a candidate
        // contains no keyword from the keyword table.
        while(true)
        {
            System.Random ran = new System.Random();
            //姓氏随机
            if(headNameArray != null && headNameArray.Length > 0)
                nameString = headNameArray[ran.Next(0, headNameArray.Length)];
            //名字随机
            if(endNameArray != null && endNameArray.Length > 0)
                nameString += endNameArray[ran.Next(0, endNameArray.Length)];

            //敏感词检查
            bool isValid = true;
            // This is a plain substring match, so a keyword anywhere in the name rejects it.
            foreach(KeywordDef keyword in SingleInstance<KeywordDefManager>.instance.data.Values)
            {
                if(nameString.Contains(keyword.m_key))
                {
                    isValid = false;
                    break;
                }
            }

            //全部通过敏感词检查结束随机名
            if (isValid)
                break;
        }

        m_input.value = nameString; 
    }
    public void CancelOnClick(GameObject go)
    {
        SingleInstance<UIManager>.instance.CloseUI<UIChangeName>(PanelShowStyle.Nomal);
    }
    public void SureOnClick()
    {
        //敏感词检查
        foreach (KeywordDef keyword in SingleInstance<KeywordDefManager>.instance.data.Values)
        {
            // On a match, a one-button hint is shown and the method returns without closing the
            // dialog or sending anything.
            if (m_input.value.Contains(keyword.m_key))
            {
                SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal)
                .SetHint(HintType.HintType_Two, Helpers.Language (10110), Helpers.Language(70001), delegate()
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                });
                return;
            }
        }

        // The dialog closes before the request is sent. The new name is the input as it stands
        // after NameChange's trimming.
        SingleInstance<UIManager>.instance.CloseUI<UIChangeName>(PanelShowStyle.Nomal);
        //通知服务器修改
        c2gs_change_role_name cs = new c2gs_change_role_name();
        cs.new_name = m_input.value;
        SingleInstance<MapServer>.instance.Send(cs, GameCode.cmd_c2gs_change_role_name);
    }
}
