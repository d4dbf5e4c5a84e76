/*
 * Runs a popup for adding a friend by name. Start fills its labels with localized text, Show opens
 * it, and confirming sends the typed name to the map server and then hides the panel.
 */
using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;

public class AddFriend : MonoBehaviour {

	[SerializeField]
	private UILabel m_title;
	[SerializeField]
	private UIInput m_input;
	[SerializeField]
	private UILabel m_cancel;
	[SerializeField]
	private UILabel m_sure;
	// Use this for initialization
	void Start () {
	    m_title.text = Helpers.Language(80026);
	    m_cancel.text = Helpers.Language(80024);
	    m_sure.text = Helpers.Language(80023);
	    m_input.defaultText = Helpers.Language(80027);
	}

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void CancelOnClick()
    {
        gameObject.SetActive(false);
    }

    public void NameChange()
    {
        m_input.value = m_input.value.Replace(" ", string.Empty);
        // Drops the last character until the symbol-stripped text is at most 6 long, and only when
        // characterLimit is positive; "abcdefgh" becomes "abcdef".
        while (m_input.characterLimit > 0 && NGUIText.StripSymbols(m_input.value).Length > 6)
        {
            m_input.value = m_input.value.Substring(0, m_input.value.Length - 1);
        }
    }

    public void SureOnClick()
    {
        var xSendValue = new c2gs_add_friend_by_name();
        xSendValue.name = m_input.value;
        SingleInstance<MapServer>.instance.Send(xSendValue, GameCode.cmd_c2gs_add_friend_by_name);
        // Hides right after sending, without waiting for a reply.
        gameObject.SetActive(false);
    }
}
