/*
 * Switches a panel between a world boss list and a strong list by showing one, hiding the others
 * and restyling the tab buttons. Ref is reached from the first two tab buttons and from the
 * Ref_StrongInterFace event, and each passes a tab index and a row. OnDestroy removes the same
 * handler that Awake added.
 */
using UnityEngine;

public class UIStrongControl : MonoBehaviour 
{
    [SerializeField]
    private WorldBossList m_worldBoss;

    [SerializeField]
    private StrongList m_strong;

    [SerializeField]
    private FashionList m_fashion;

    [SerializeField]
    private ScaleButton m_button1;

    [SerializeField]
    private ScaleButton m_button2;

    [SerializeField]
    private ScaleButton m_button3;

    void Awake()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int, int>(UIEventEnum.Ref_StrongInterFace, Ref);
        // Both buttons read UIStrong.m_rowIndex when clicked, not when the handler is attached.
        UIEventListener.Get(m_button1.gameObject).onClick = go => Ref(1, UIStrong.m_rowIndex);
        UIEventListener.Get(m_button2.gameObject).onClick = go => Ref(2, UIStrong.m_rowIndex);
    }

    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int, int>(UIEventEnum.Ref_StrongInterFace, Ref);
    }


    /// <summary>
    /// Index 1 refreshes the world boss list. Index 2 first stores row in
    /// StrongInfoManager.m_seleteIndex and then refreshes the strong list from that stored value.
    /// Any other index leaves the panel unchanged.
    /// </summary>
    private void Ref(int index, int row)
    {
        switch (index)
        {
            case 1:
                m_button1.ClickState();
                m_button2.NormalState();
                m_button3.NormalState();
                m_worldBoss.gameObject.SetActive(true);
                m_strong.gameObject.SetActive(false);
                m_fashion.gameObject.SetActive(false);
                m_worldBoss.Ref();
                break;
            case 2:
                SingleInstance.SingleInstance<StrongInfoManager>.instance.m_seleteIndex = row;
                m_button1.NormalState();
                m_button2.ClickState();
                m_button3.NormalState();
                m_worldBoss.gameObject.SetActive(false);
                m_strong.gameObject.SetActive(true);
                m_fashion.gameObject.SetActive(false);
                m_strong.Ref(SingleInstance.SingleInstance<StrongInfoManager>.instance.m_seleteIndex);
                break;
        }
    }

    public void Close()
    {
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIStrong>(PanelShowStyle.CenterScaleBigNomal);
    }
}
