using System.Collections.Generic;
using ProtoNetWorkMessage;

/// <summary>
/// Data of the treasure hunt: the prize pool shown, the player's score, the ticket a hunt takes
/// (CostItemID/CostItemNum), the hunt counts of the three buttons and their prices in diamonds and
/// jade, the depot (the hunt's own bag, by slot index), the prizes of the last hunts waiting to be
/// shown and the hunt records.
/// </summary>
public class TreasureHuntManager : SingleInstance.SingleInstance<TreasureHuntManager>
{
    private List<PropData> m_showItems = new List<PropData>();
    private List<PropData> m_showPrizes = new List<PropData>();
    private Dictionary<int, PropData> m_treasureBag = new Dictionary<int, PropData>();
    private List<int> m_btnType = new List<int>();
    private List<int> m_btnCostGold = new List<int>();
    private List<int> m_lingYuBtnType = new List<int>();
    private List<int> m_lingYuCostGold = new List<int>();
    private List<string> m_personalRecords = new List<string>();
    private List<string> m_fullServerRecords = new List<string>();

    public int Integral;
    public int CostItemID;
    public int CostItemNum;

    public TreasureHuntManager()
    {
        UIEventManager.instance.AddEvent<int, int, bool>(UIEventEnum.TreasueHunt_HuntRef, Hunted);
    }

    public List<PropData> ShowItems { get { return m_showItems; } }
    public List<PropData> ShowPrizes { get { return m_showPrizes; } }
    public Dictionary<int, PropData> TreasureBag { get { return m_treasureBag; } }
    public List<int> BtnType { get { return m_btnType; } }
    public List<int> BtnCostGold { get { return m_btnCostGold; } }
    public List<int> LingYuBtnType { get { return m_lingYuBtnType; } }
    public List<int> LingYuCostGold { get { return m_lingYuCostGold; } }
    public List<string> PersonalRecords { get { return m_personalRecords; } }
    public List<string> FullServerRecords { get { return m_fullServerRecords; } }

    /// <summary>
    /// The ticket one hunt takes.
    /// </summary>
    public void OnceCostAndNum(item_data payItem)
    {
        CostItemID = payItem == null ? 0 : payItem.item_data_id;
        CostItemNum = payItem == null ? 0 : payItem.num;
    }

    /// <summary>
    /// huntType: the hunt counts of the buttons (both currencies); exchangeRate: the price of one
    /// hunt in diamonds, then in jade.
    /// </summary>
    public void InitBtnTypeAndCost(List<int> huntType, List<int> exchangeRate)
    {
        m_btnType.Clear();
        m_btnCostGold.Clear();
        m_lingYuBtnType.Clear();
        m_lingYuCostGold.Clear();
        int diamonds = exchangeRate.Count > 0 ? exchangeRate[0] : 0;
        int jade = exchangeRate.Count > 1 ? exchangeRate[1] : diamonds;
        foreach (int count in huntType)
        {
            m_btnType.Add(count);
            m_btnCostGold.Add(count * diamonds);
            m_lingYuBtnType.Add(count);
            m_lingYuCostGold.Add(count * jade);
        }
    }

    public void AddToDepot(int itemId, int number, bool bind, int index)
    {
        m_treasureBag[index] = new PropData(itemId, number, bind);
    }

    public void RemoveFromDepot(int index)
    {
        m_treasureBag.Remove(index);
    }

    public void ChangeDepot(int index, int number)
    {
        PropData item;
        if (m_treasureBag.TryGetValue(index, out item))
        {
            m_treasureBag[index] = new PropData(item.id, number, item.bind);
        }
    }

    /// <summary>
    /// A hunt's prize: it waits to be shown and goes into the personal records.
    /// </summary>
    private void Hunted(int itemId, int itemNum, bool success)
    {
        if (!success)
        {
            return;
        }
        PropData prize = new PropData(itemId, itemNum, false);
        m_showPrizes.Add(prize);
        m_personalRecords.Insert(0, prize.prop.Name + " x" + itemNum);
        UIEventManager.instance.OnEvent(UIEventEnum.TreasueHunt_ShowPrizeRef);
        UIEventManager.instance.OnEvent(UIEventEnum.TreasueHunt_RecordPersonel);
    }
}
