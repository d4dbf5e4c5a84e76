/*
 * Awake registers the two event handlers and OnDestroy removes them. Show activates only the
 * chosen page and then refills the depot. BagShow copies the depot's items from
 * TreasureHuntManager, sizes m_bagProps to that count, and then sets or resets each prop.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Content of the treasure hunt window (UITreasureHunt's view): TreasueHunt_Show picks the page,
/// the hunt (UITreasure), the depot or the exchange; the depot lists what the hunts put there.
/// </summary>
public class TreasureHuntPages : MonoBehaviour
{
    [SerializeField]
    private UITreasure m_treasure;
    [SerializeField]
    private GameObject m_bag;
    [SerializeField]
    private GameObject m_redeem;
    [SerializeField]
    private UIGrid m_bagGrid;
    [SerializeField]
    private List<Prop> m_bagProps;

    private void Awake()
    {
        UIEventManager.instance.AddEvent<Treasure_UIType>(UIEventEnum.TreasueHunt_Show, Show);
        UIEventManager.instance.AddEvent(UIEventEnum.TresueHunt_BagShow, BagShow);
    }

    private void OnDestroy()
    {
        // Both handlers must be removed here so the event manager no longer calls into a destroyed
        // component.
        UIEventManager.instance.RemoveEvent<Treasure_UIType>(UIEventEnum.TreasueHunt_Show, Show);
        UIEventManager.instance.RemoveEvent(UIEventEnum.TresueHunt_BagShow, BagShow);
    }

    private void Show(Treasure_UIType type)
    {
        m_treasure.Init(type == Treasure_UIType.Treasure);
        m_bag.SetActive(type == Treasure_UIType.Bag);
        m_redeem.SetActive(type == Treasure_UIType.Redeem);
        // The depot is refilled on every page switch, not only when the Bag page is chosen.
        BagShow();
    }

    private void BagShow()
    {
        // The items come from Dictionary.Values, so they follow enumeration order, not slot index.
        List<PropData> items = new List<PropData>(SingleInstance.SingleInstance<TreasureHuntManager>.instance.TreasureBag.Values);
        Helpers.Constitute(ref m_bagProps, items.Count, m_bagGrid);
        for (int i = 0; i < m_bagProps.Count; i++)
        {
            if (i < items.Count)
            {
                m_bagProps[i].Set(items[i]);
            }
            else
            {
                // Props past the item count are reset so that none keeps a stale item.
                m_bagProps[i].Reset();
            }
        }
    }
}
