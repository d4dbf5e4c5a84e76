/// <summary>
/// Holds one shop entry copied from a server shop_item, with its item definition looked up by item
/// ID. Init also replaces each literal "/n" in that definition's description with a newline and
/// writes the result back into the definition.
/// </summary>
public class MallData
{
	public ItemDef m_def;
	public int m_id; //商店ID
	public int m_itemID;//物品ID
	public int m_mallType; //1为VIP,2为特殊商品,3为寻宝商店
	public short m_priceType;//1为绑元,2为元宝,3为绑钻,4为钻石
	public int m_price;
	public int m_limit;//限购数量
	public int m_order;
	public int m_sellPrice;//售价

	public MallData()
	{
		
	}

	public void Init(ProtoNetWorkMessage.shop_item item)
	{
		m_id = item.shop_id;
		m_itemID = item.item_data_id;
		m_def = ItemDefManager.instance.GetDataByID(m_itemID);

        string tmpStr = m_def.m_description.Replace("/n", "\n");
        m_def.m_description = tmpStr;

		m_mallType = item.item_type;
		m_priceType = (short)item.price_type;
		m_price = item.price;
        m_order = item.order;
		m_limit = item.limit;
		m_sellPrice = item.sell_price;
	}
}
