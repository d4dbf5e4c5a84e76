/// <summary>
/// One row of the discount shop: the item and count sold, its currency (1 gold, 2 ingots, 3 bound
/// gold, 4 bound ingots), the original and the discounted price, the discount in tenths off, and
/// its state (1 sold out).
/// </summary>
public class DiscountDatas
{
    public int m_id;
    public ItemDef m_def;
    public int m_num;
    public int m_payType;
    public int m_price;
    public int m_sellPrice;
    public int m_discount;
    public int m_state;

    public DiscountDatas(int id, int itemId, int num, int payType, int price, int sellPrice, int discount, int state)
    {
        m_id = id;
        m_def = ItemDefManager.instance.GetDataByID(itemId);
        m_num = num;
        m_payType = payType;
        m_price = price;
        m_sellPrice = sellPrice;
        m_discount = discount;
        m_state = state;
    }
}
