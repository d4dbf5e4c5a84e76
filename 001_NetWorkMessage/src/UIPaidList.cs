using UnityEngine;

/// <summary>
/// The recharge window's list; SeleteIndex is the tab it opens on (1 and 2 the month cards, 3 the
/// year card), set by the screens that send the player to recharge.
/// </summary>
public class UIPaidList : MonoBehaviour
{
    public static int SeleteIndex;
}
