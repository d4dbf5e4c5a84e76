// Stand-in for the platform SDK bridge (sign-in, session tracking, device state, billing): a sign-in service that refuses, so no login succeeds through it; no device reports; the store answers every purchase unpaid (only a test's AnswerPaid answers one paid).
public class AllSDKManager : MonoSingleInstanceDontDestroy<AllSDKManager>
{
    /// <summary>Set by the game while a platform sign-in is under way; none ever completes here.</summary>
    public bool b_IsLogining = false;

    /// <summary>Whether the session-tracking call was made.</summary>
    public bool m_sessionProtected = false;

    /// <summary>Whether the game asked for the battery level; no device answers it.</summary>
    public bool m_batteryAsked = false;

    public void ProtectSessionTracking()
    {
        m_sessionProtected = true;
    }

    /// <summary>Signs out of the platform: nobody is signed in, so only the sign-in flag drops.</summary>
    public void LoginOut()
    {
        b_IsLogining = false;
    }

    /// <summary>Whether the game opened the platform's customer-support page; no such service answers.</summary>
    public bool m_helpAsked = false;

    public void HelpShiftBtn(string userName, string userId, string serverName)
    {
        m_helpAsked = true;
    }

    /// <summary>Whether the game opened the platform's community widget; there is none.</summary>
    public bool m_communityAsked = false;

    public void ShowNaverCafePlugWidget()
    {
        m_communityAsked = true;
    }

    public void BatteryState()
    {
        m_batteryAsked = true;
    }

    /// <summary>Text the game put on the clipboard; there is no device clipboard.</summary>
    public string m_clipboard = string.Empty;

    public void CopyTextToClipboard(string text)
    {
        m_clipboard = text;
    }

    /// <summary>Analytics events the game reported (level reached, first experiences); no analytics service takes them.</summary>
    public System.Collections.Generic.List<string> m_events = new System.Collections.Generic.List<string>();

    public void FBLv(string level)
    {
        m_events.Add("level " + level);
    }

    public void FirstTimeExperience(string key)
    {
        m_events.Add(key);
    }

    /// <summary>Pay table id and store product of the last purchase asked for.</summary>
    public int m_payDefID;
    public string m_payProduct = string.Empty;

    /// <summary>Order of the purchase the store answered paid; empty while unpaid.</summary>
    public string m_purchaseInfo = string.Empty;

    /// <summary>Orders the game closed after its pay server granted them.</summary>
    public int m_closedOrders;

    private readonly string m_guid = System.Guid.NewGuid().ToString();

    /// <summary>Asks the store for a purchase: it answers unpaid, so nothing is bought and nothing comes back.</summary>
    public void PayPlugin(string pid, string char_name, string cur_game_server, string product_price, int defID, string game_serverTime)
    {
        m_payDefID = defID;
        m_payProduct = pid;
        m_purchaseInfo = string.Empty;
    }

    /// <summary>A test's own call: the store answers the purchase under way paid with this order, which the game posts to its pay server.</summary>
    public void AnswerPaid(string order)
    {
        m_purchaseInfo = order;
        SendPayManager.instance.SendPostPay(order);
    }

    public int GetDefID()
    {
        return m_payDefID;
    }

    public string GetGuid()
    {
        return m_guid;
    }

    public string GetPurchaseInfo()
    {
        return m_purchaseInfo;
    }

    public void OverPay()
    {
        m_closedOrders++;
    }

    public void PurchaseCompleteLog(string orderID, string productID, string productName, string price, string categoryStr, string realMoney)
    {
        m_events.Add("purchase " + orderID + " " + productID);
    }
}
