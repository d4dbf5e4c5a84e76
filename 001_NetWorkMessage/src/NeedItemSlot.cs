/*
 * Slot of a needed item; SetInfo writes the number text to its label.
 */
using UnityEngine;

public class NeedItemSlot : MonoBehaviour {
    [SerializeField]
    UILabel m_number;
    [SerializeField]
    UISprite m_icon;
    public void SetInfo(string number,string name)
    {
        m_number.text = number;
    }
}
