/// <summary>
/// A point card activity (month or year card). The def's m_args gives one group a card,
/// "cardType,gold,buyReward,evedayReward,days" with groups split by ';': the card's type, its
/// price, what buying gives, what each day gives and its days. A card is owned while the player's
/// card info (gs2c_time_card_info) lists its type, with the days left; isReceive says today's
/// reward was taken.
/// </summary>
public class PointCardActivityDataBase : RewardActivityDataBase
{
    private int m_cardType;
    private int m_gold;
    private int m_buyReward;
    private int m_evedayReward;
    private int m_surplusDays;
    private bool m_isReceive;
    private int m_cardType2;
    private int m_gold2;
    private int m_buyReward2;
    private int m_evedayReward2;
    private int m_surplusDays2;
    private bool m_isReceive2;

    public PointCardActivityDataBase(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.PointCard;
        string[] cards = def == null || string.IsNullOrEmpty(def.m_args) ? new string[0] : def.m_args.Split(';');
        if (cards.Length > 0)
        {
            int[] card = ParseCard(cards[0]);
            m_cardType = card[0];
            m_gold = card[1];
            m_buyReward = card[2];
            m_evedayReward = card[3];
            m_surplusDays = card[4];
        }
        if (cards.Length > 1)
        {
            int[] card = ParseCard(cards[1]);
            m_cardType2 = card[0];
            m_gold2 = card[1];
            m_buyReward2 = card[2];
            m_evedayReward2 = card[3];
            m_surplusDays2 = card[4];
        }
    }

    private static int[] ParseCard(string text)
    {
        int[] card = new int[5];
        string[] values = text.Split(',');
        for (int i = 0; i < card.Length && i < values.Length; i++)
        {
            card[i] = int.Parse(values[i]);
        }
        return card;
    }

    public int cardType { get { return m_cardType; } }
    public int gold { get { return m_gold; } }
    public int buyReward { get { return m_buyReward; } }
    public int evedayReward { get { return m_evedayReward; } }
    public int surplusDays { get { return DaysLeft(m_cardType, m_surplusDays); } }
    public bool isBuy { get { return Owned(m_cardType); } }
    public bool isReceive { get { return m_isReceive; } }
    public int cardType2 { get { return m_cardType2; } }
    public int gold2 { get { return m_gold2; } }
    public int buyReward2 { get { return m_buyReward2; } }
    public int evedayReward2 { get { return m_evedayReward2; } }
    public int surplusDays2 { get { return DaysLeft(m_cardType2, m_surplusDays2); } }
    public bool isBuy2 { get { return Owned(m_cardType2); } }

    private static bool Owned(int cardType)
    {
        return GameGlobalData.instance.playerData.CardInfo.ContainsKey(cardType);
    }

    /// <summary>
    /// Days left of an owned card, else the days a purchase gives.
    /// </summary>
    private static int DaysLeft(int cardType, int days)
    {
        int left;
        return GameGlobalData.instance.playerData.CardInfo.TryGetValue(cardType, out left) ? left : days;
    }
    public bool isReceive2 { get { return m_isReceive2; } }

    /// <summary>
    /// get: the card's reward of today can be taken; otherwise it was taken.
    /// </summary>
    public void SetReceiveState(int cardType, bool get)
    {
        if (cardType == m_cardType)
        {
            m_isReceive = !get;
        }
        else if (cardType == m_cardType2)
        {
            m_isReceive2 = !get;
        }
    }
}
