/// <summary>
/// The item the player shows in the chat input (SMSManager.display).
/// </summary>
public class DisplayGoods
{
    Item m_item;

    public DisplayGoods(Item item)
    {
        m_item = item;
    }

    public Item item
    {
        get { return m_item; }
    }
}
