/*
 * Shows one medicine item in a selection list and tracks which node is highlighted. All nodes
 * share the Medicine_Select broadcast. Clicking a node broadcasts its item and every listening
 * node resets its background. The clicked node then sets its own selected background before
 * Close_Medicine is raised.
 */
using UnityEngine;

public class UIMedicineNode : MonoBehaviour 
{
    [SerializeField]
    private UISprite m_icon;

    [SerializeField]
    private UILabel m_medicineName;

    [SerializeField]
    private UILabel m_medicineDes;

    [SerializeField]
    private UILabel m_medicineNum;

    [SerializeField]
    private UISprite m_bg;

    private Item m_info;

	void Awake ()
    {
        UIEventListener.Get(this.gameObject).onClick = OnSelecte;
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.AddEvent<Item>(SettingBroadcast.Medicine_Select, CloseSelect);
        // Every node listening to Set_Medicine is filled with the broadcast item.
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.AddEvent<Item>(SettingBroadcast.Set_Medicine, SetNode);
	}

    void OnDestroy()
    {
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.RemoveEvent<Item>(SettingBroadcast.Medicine_Select, CloseSelect);
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.RemoveEvent<Item>(SettingBroadcast.Set_Medicine, SetNode);
    }

    public void SetNode(Item item)
    {

        if (m_icon != null)
        {
            m_icon.spriteName = item.Icon;
        }

        m_medicineDes.text = item.Description;
        m_medicineName.text = item.Name;
        m_medicineNum.text = GetPileNumber(item.ItemID).ToString();
        m_info = item;
        m_bg.spriteName = "1fra_yizu2";
    }

    public void OnSelecte(GameObject go = null)
    {
        // Order matters: this broadcast resets every node's background, including this one, so the
        // selected sprite must be set after it.
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.OnEvent<Item>(SettingBroadcast.Medicine_Select, m_info);
        m_bg.spriteName = "1fra_yizu1";
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.OnEvent(SettingBroadcast.Close_Medicine);
    }

    private void CloseSelect(Item item)
    {
        m_bg.spriteName = "1fra_yizu2";
    }

    /// <summary>
    /// Sums the stack sizes over all package entries with this item ID. For example, stacks of 99
    /// and 5 give 104, and no entries give 0.
    /// </summary>
    private int GetPileNumber(int ID)
    {
        int num = 0;
        var info = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItem(ID);
        if (info != null)
        {
            for (int l = 0; l < info.Count; l++)
            {
                num += info[l].number;
            }
        }
        return num;
    }

}
