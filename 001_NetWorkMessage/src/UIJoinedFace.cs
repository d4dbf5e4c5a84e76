/*
 * Acts as the tab bar of the guild window: five buttons switch between the info, member, copy,
 * house and auction panels, and reminder dots reflect GuildInfo state. Each Show method hides the
 * other panels, marks its own button through SetButton and refreshes the dots. Copy, house and
 * auction content is requested through GuildInfo, and replies come back as events whose handlers
 * are registered in Awake. SetReminder also runs whenever the info panel raises GuildReminder.
 */
using ProtoNetWorkMessage;
using SingleInstance;
using UnityEngine;

public class UIJoinedFace : MonoBehaviour
{

    /// <summary>
    /// Background sprite names for the selected and unselected tab states.
    /// </summary>
    const string back_choose = "1button_mingcheng1";
    const string back_no_choose = "1button_mingcheng2";

    [SerializeField] private UIGuildInfoFace m_infoFace;
    [SerializeField] private UIMemberInterFace m_memberFace;
    [SerializeField] protected UICopyFace m_copyFace;
    [SerializeField] protected HouseFace m_houseFace;
    [SerializeField] protected UIAuctionFace m_auctionFace;

    [SerializeField] private UIButton m_infoButton;
    [SerializeField] private UIButton m_memberButton;
    [SerializeField] private UIButton m_copyButton;
    [SerializeField] private UIButton m_houseButton;
    [SerializeField] private UIButton m_auctionButton;

    [SerializeField] private GameObject m_memberRe;
    [SerializeField] private GameObject m_copyRe;
    [SerializeField] private GameObject m_houseRe;
    [SerializeField] private GameObject m_auctionRe;
    [SerializeField] private GameObject m_ruleTips;

    Color name_choose = new Color(0.93333334f, 0.7882353f, 0.4f, 255f);
    Color name_no_choose = new Color(0.8862745f, 0.8862745f, 0.8862745f, 255f);






    void Awake()
    {
        UIEventManager.instance.AddEvent(UIEventEnum.Guild_House_Open_Recaver, new System.Action(m_houseFace.OnShow));
        UIEventManager.instance.AddEvent(UIEventEnum.GuildAuctionOpen, new System.Action<int>(m_auctionFace.UpdateData));
        UIEventManager.instance.AddEvent(UIEventEnum.Guild_CopyOpen, m_copyFace.OnShow);
        UIEventManager.instance.AddEvent(UIEventEnum.GuildReminder, SetReminder);
        // The copy reminder is computed once, when this object wakes up: it is true if any entry's
        // value is not 2 and its key is at or above the guild level. With level 3 and entries
        // {2:1, 3:2, 4:0}, only key 4 qualifies, so the flag becomes true.
        GuildInfo.instance.m_copyRe = false;
        foreach (var item in GuildInfo.instance.m_copyInfo)
        {
            if (!item.Value.Equals(2) && item.Key >= GuildInfo.instance.m_level)
            {
                GuildInfo.instance.m_copyRe = true;
                break;
            }
        }
    }
    void Update()
    {


    }
    void OnDestroy()
    {
        // New delegate wrappers compare equal to the registered ones because delegate equality
        // uses target and method.
        UIEventManager.instance.RemoveEvent(UIEventEnum.Guild_House_Open_Recaver, new System.Action(m_houseFace.OnShow));
        UIEventManager.instance.RemoveEvent(UIEventEnum.Guild_CopyOpen, m_copyFace.OnShow);
        UIEventManager.instance.RemoveEvent(UIEventEnum.GuildReminder, SetReminder);
        UIEventManager.instance.RemoveEvent(UIEventEnum.GuildAuctionOpen, new System.Action<int>(m_auctionFace.UpdateData));
    }

    public void Init()
    {
        ShowInfo();
    }

    public void ShowInfo()
    {
        // The panel is activated before InitFace so its refresh runs on a live object.
        m_infoFace.gameObject.SetActive(true);
        m_infoFace.InitFace();
        m_memberFace.gameObject.SetActive(false);
        m_copyFace.OnHide();
        m_houseFace.OnHide();
        m_auctionFace.OnHide();
        SetButton(m_infoButton);
        SetReminder();
        m_ruleTips.SetActive(false);
    }

    public void ShowMember()
    {

        m_infoFace.gameObject.SetActive(false);
        m_memberFace.gameObject.SetActive(true);
        m_copyFace.OnHide();
        m_memberFace.Init();
        m_houseFace.OnHide();
        m_auctionFace.OnHide();
        SetButton(m_memberButton);
        SetReminder();
    }

    public void ShowCopy()
    {
        // The request goes out first; the Guild_CopyOpen event then calls m_copyFace.OnShow
        // through the handler added in Awake.
        GuildInfo.instance.SendOpenCopyLeagueMsg();
        m_infoFace.gameObject.SetActive(false);
        m_memberFace.gameObject.SetActive(false);
        m_houseFace.OnHide();
        m_auctionFace.OnHide();
        SetButton(m_copyButton);
        UIEventManager.instance.OnEvent(UIEventEnum.Guild_CopyOpen);
        SetReminder();
    }

    public void ShowHouse()
    {
        m_infoFace.gameObject.SetActive(false);
        m_memberFace.gameObject.SetActive(false);
        m_copyFace.OnHide();
        m_auctionFace.OnHide();
        // The house panel is hidden here and shown later by the Guild_House_Open_Recaver handler,
        // after the SendHouseOpen reply.
        m_houseFace.OnHide();
        SetButton(m_houseButton);
        GuildInfo.instance.SendHouseOpen();
        SetReminder();
    }
    public void ShowAuction()
    {
        GuildInfo.instance.SendOpenGuildAuctionMsg();
        m_infoFace.gameObject.SetActive(false);
        m_memberFace.gameObject.SetActive(false);
        m_copyFace.OnHide();
        m_houseFace.OnHide();
        // The auction panel shows at once, and its data arrives through the GuildAuctionOpen event
        // into UpdateData.
        m_auctionFace.OnShow();
        SetButton(m_auctionButton);
        SetReminder();
    }

    void SetReminder()
    {
        // The member dot needs pending applications and a non-zero role, the same role gate the
        // info panel uses for upgrades.
        m_memberRe.SetActive(GuildInfo.instance.m_applyInfo.Count > 0 && GuildInfo.instance.m_role != 0);
        m_copyRe.SetActive(GuildInfo.instance.m_copyRe);
        m_auctionRe.SetActive(!(GuildInfo.instance.m_GuildAuctionInfo.Count == 0));
    }

    void SetButton(UIButton sender)
    {
        // All five tabs are reset first so that only the sender ends up selected.
        m_infoButton.isEnabled = true;
        m_memberButton.isEnabled = true;
        m_copyButton.isEnabled = true;
        m_houseButton.isEnabled = true;
        m_auctionButton.isEnabled = true;
        m_infoButton.transform.FindChild("Background").GetComponent<UISprite>().spriteName = back_no_choose;
        m_memberButton.transform.FindChild("Background").GetComponent<UISprite>().spriteName = back_no_choose;
        m_copyButton.transform.FindChild("Background").GetComponent<UISprite>().spriteName = back_no_choose;
        m_houseButton.transform.FindChild("Background").GetComponent<UISprite>().spriteName = back_no_choose;
        m_auctionButton.transform.FindChild("Background").GetComponent<UISprite>().spriteName = back_no_choose;

        m_infoButton.transform.FindChild("Background").GetComponent<UISprite>().MakePixelPerfect();
        m_memberButton.transform.FindChild("Background").GetComponent<UISprite>().MakePixelPerfect();
        m_copyButton.transform.FindChild("Background").GetComponent<UISprite>().MakePixelPerfect();
        m_houseButton.transform.FindChild("Background").GetComponent<UISprite>().MakePixelPerfect();
        m_auctionButton.transform.FindChild("Background").GetComponent<UISprite>().MakePixelPerfect();

        m_infoButton.transform.FindChild("Label").gameObject.SetActive(true);
        m_infoButton.transform.FindChild("choose").gameObject.SetActive(false);
        m_memberButton.transform.FindChild("Label").gameObject.SetActive(true);
        m_memberButton.transform.FindChild("choose").gameObject.SetActive(false);
        m_copyButton.transform.FindChild("Label").gameObject.SetActive(true);
        m_copyButton.transform.FindChild("choose").gameObject.SetActive(false);
        m_houseButton.transform.FindChild("Label").gameObject.SetActive(true);
        m_houseButton.transform.FindChild("choose").gameObject.SetActive(false);
        m_auctionButton.transform.FindChild("Label").gameObject.SetActive(true);
        m_auctionButton.transform.FindChild("choose").gameObject.SetActive(false);

        sender.transform.FindChild("Background").GetComponent<UISprite>().spriteName = back_choose;
        sender.transform.FindChild("Background").GetComponent<UISprite>().MakePixelPerfect();
        sender.transform.FindChild("choose").gameObject.SetActive(true);
        sender.transform.FindChild("Label").gameObject.SetActive(false);
        // Disabling the selected tab keeps the current tab from being clicked again.
        sender.isEnabled = false;
    }
    public void CloseRuleTips()
    {
        m_ruleTips.SetActive(false);
    }
}
