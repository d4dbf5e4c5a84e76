using UnityEngine;

/// <summary>
/// Content of the treasure hunt window (UITreasureHunt's view): TreasueHunt_Show picks the page,
/// the hunt (UITreasure), the depot or the exchange.
/// </summary>
public class TreasureHuntPages : MonoBehaviour
{
    [SerializeField]
    private UITreasure m_treasure;
    [SerializeField]
    private GameObject m_bag;
    [SerializeField]
    private GameObject m_redeem;

    private void Awake()
    {
        UIEventManager.instance.AddEvent<Treasure_UIType>(UIEventEnum.TreasueHunt_Show, Show);
    }

    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<Treasure_UIType>(UIEventEnum.TreasueHunt_Show, Show);
    }

    private void Show(Treasure_UIType type)
    {
        m_treasure.Init(type == Treasure_UIType.Treasure);
        m_bag.SetActive(type == Treasure_UIType.Bag);
        m_redeem.SetActive(type == Treasure_UIType.Redeem);
    }
}
