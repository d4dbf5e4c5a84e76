using ProtoNetWorkMessage;

/// <summary>
/// Sends the player where an item can be had. GoToMall asks the server for the mall's stock with
/// the open flag set, so the mall opens when the stock arrives (as the mall button does); the item
/// asked for is kept for the mall to read.
/// </summary>
public class GetPathManger : SingleInstance<GetPathManger>
{
    /// <summary>
    /// Item the last GoToMall was for.
    /// </summary>
    public int m_itemId;

    public void GoToMall(int itemId)
    {
        m_itemId = itemId;
        MallManager.instance.b_openMall = true;
        MapServer.instance.Send(new c2gs_get_shop_items(), GameCode.cmd_c2gs_get_shop_items);
    }
}
