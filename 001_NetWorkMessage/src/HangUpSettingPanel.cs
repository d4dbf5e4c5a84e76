/*
 * Shows one sell toggle and one decompose toggle for each equipment quality (white, green, blue,
 * purple, gold), each backed by a boolean flag in LocallySaveFile. Every toggle is drawn as the
 * inverse of its flag, so a checked toggle means a false flag. A click goes to SellToggle or
 * DecoToggle, which flip the flag, redraw the toggle and, when needed, flip the partner flag so
 * that a handled click never leaves both toggles of a quality checked. Every click then fires the
 * SellDecom broadcast, whose handler SaveState rebuilds LocallySaveFile's sell and decompose lists
 * from the checked toggles. Each toggle's GameObject name is parsed as an integer and serves as
 * the SellDecomType value, the array index and the value stored in the lists.
 */
using UnityEngine;
using SingleInstance;

public class HangUpSettingPanel : MonoBehaviour
{
    /// <summary>
    /// One sell object and one decompose object per quality. Each carries a UIToggle that InitPanel
    /// fetches with GetComponent.
    /// </summary>
    [SerializeField]
    private GameObject m_equWhiteSell;
    [SerializeField]
    private GameObject m_equGreenSell;
    [SerializeField]
    private GameObject m_equBlueSell;
    [SerializeField]
    private GameObject m_equPurpleSell;
    [SerializeField]
    private GameObject m_equGoldSell;

    [SerializeField]
    private GameObject m_equWhiteDecompose;
    [SerializeField]
    private GameObject m_equGreenDecompose;
    [SerializeField]
    private GameObject m_equBlueDecompose;
    [SerializeField]
    private GameObject m_equPurpleDecompose;
    [SerializeField]
    private GameObject m_equGoldDecompose;

    /// <summary>
    /// SellToggle and DecoToggle index both arrays with the clicked object's parsed name. The
    /// object named n must therefore sit at index n, and the sell and decompose objects at the same
    /// index belong to the same quality.
    /// </summary>
    [SerializeField]
    private GameObject[] m_sells;
    [SerializeField]
    private GameObject[] m_decomposes;

    /// <summary>
    /// GetSellDecoState is called before InitPanel, which reads the LocallySaveFile flags to draw
    /// the toggles. SaveState is registered here and removed only in OnDestroy, so it keeps
    /// listening while the panel is merely hidden.
    /// </summary>
    private void Start()
    {
        SingleInstance.SingleInstance<SystemSettingManager>.instance.GetSellDecoState();
        InitPanel();
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.AddEvent(SettingBroadcast.SellDecom, SaveState);

        foreach (GameObject go in m_sells)
        {
            // Handlers are added with +=, so any onClick handler already on these objects also
            // runs. An object whose name is not an integer makes the click handler throw
            // FormatException.
            UIEventListener.Get(go).onClick += SellToggle;
        }

        foreach (GameObject go in m_decomposes)
        {
            UIEventListener.Get(go).onClick += DecoToggle;
        }
    }

    /// <summary>
    /// Only the SellDecom handler is removed here; the click handlers added in Start stay on the
    /// listeners.
    /// </summary>
    void OnDestroy()
    {
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.RemoveEvent(SettingBroadcast.SellDecom, SaveState);
    }

    public void OnShow(bool b)
    {
        NGUITools.SetActive(this.gameObject, b);
    }

    /// <summary>
    /// Draws every toggle as the inverse of its saved flag; for example, bWhiteSell true shows the
    /// white sell toggle unchecked.
    /// </summary>
    private void InitPanel()
    {
        m_equWhiteSell.GetComponent<UIToggle>().Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteSell);
        m_equGreenSell.GetComponent<UIToggle>().Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenSell);
        m_equBlueSell.GetComponent<UIToggle>().Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueSell);
        m_equPurpleSell.GetComponent<UIToggle>().Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleSell);
        m_equGoldSell.GetComponent<UIToggle>().Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldSell);

        // The decompose column follows the same inverse rule.
        m_equWhiteDecompose.GetComponent<UIToggle>().Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteDeco);
        m_equGreenDecompose.GetComponent<UIToggle>().Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenDeco);
        m_equBlueDecompose.GetComponent<UIToggle>().Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueDeco);
        m_equPurpleDecompose.GetComponent<UIToggle>().Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleDeco);
        m_equGoldDecompose.GetComponent<UIToggle>().Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldDeco);
    }

    /// <summary>
    /// Flips the sell flag for the clicked quality and redraws its toggle. Worked case: bWhiteSell
    /// is true and bWhiteDeco is false, so sell is unchecked and decompose checked. The click makes
    /// bWhiteSell false and checks sell. Both flags are now false, so bWhiteDeco flips to true and
    /// the decompose toggle is unchecked. Clicking an already checked sell toggle only unchecks it.
    /// </summary>
    public void SellToggle(GameObject go)
    {

        // A name that parses to none of the five values leaves every flag unchanged, but the
        // SellDecom broadcast below still fires.
        switch ((SellDecomType)(int.Parse(go.name)))
        {
            case SellDecomType.EquWhite:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteSell = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteSell;
                (m_sells[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteSell);
                // True only when both flags are false after the flip, that is, when both toggles
                // of this quality would otherwise be checked.
                if (SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteDeco == SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteSell && !SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteSell)
                {
                    SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteDeco = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteDeco;
                    (m_decomposes[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteDeco);
                }
                break;

            case SellDecomType.EquGreen:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenSell = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenSell;
                (m_sells[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenSell);
                if (SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenDeco == SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenSell && !SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenSell)
                {
                    SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenDeco = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenDeco;
                    (m_decomposes[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenDeco);
                }
                break;

            case SellDecomType.EquBlue:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueSell = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueSell;
                (m_sells[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueSell);
                if (SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueDeco == SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueSell && !SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueSell)
                {
                    SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueDeco = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueDeco;
                    (m_decomposes[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueDeco);
                }
                break;

            case SellDecomType.EquPurple:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleSell = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleSell;
                (m_sells[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleSell);
                if (SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleDeco == SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleSell && !SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleSell)
                {
                    SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleDeco = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleDeco;
                    (m_decomposes[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleDeco);
                }
                break;

            case SellDecomType.EquGold:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldSell = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldSell;
                (m_sells[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldSell);
                if (SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldDeco == SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldSell && !SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldSell)
                {
                    SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldDeco = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldDeco;
                    (m_decomposes[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldDeco);
                }
                break;
        }

        // Fired after every sell click, so SaveState rebuilds the stored lists from the toggles as
        // just drawn.
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.OnEvent(SettingBroadcast.SellDecom);
    }

    /// <summary>
    /// Mirror of SellToggle with the roles swapped: flips the decompose flag and, if both flags are
    /// then false, flips the sell flag so the sell toggle becomes unchecked.
    /// </summary>
    public void DecoToggle(GameObject go)
    {
        switch ((SellDecomType)(int.Parse(go.name)))
        {
            case SellDecomType.EquWhite:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteDeco = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteDeco;
                (m_decomposes[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteDeco);
                // The partner changes only when the decompose toggle has just become checked while
                // the sell toggle is also checked.
                if (SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteDeco == SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteSell && !SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteDeco)
                {
                    SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteSell = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteSell;
                    (m_sells[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bWhiteSell);
                }
                break;

            case SellDecomType.EquGreen:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenDeco = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenDeco;
                (m_decomposes[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenDeco);
                if (SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenDeco == SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenSell && !SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenDeco)
                {
                    SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenSell = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenSell;
                    (m_sells[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bGreenSell);
                }

                break;

            case SellDecomType.EquBlue:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueDeco = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueDeco;
                (m_decomposes[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueDeco);
                if (SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueDeco == SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueSell && !SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueDeco)
                {
                    SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueSell = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueSell;
                    (m_sells[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bBlueSell);
                }
                break;

            case SellDecomType.EquPurple:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleDeco = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleDeco;
                (m_decomposes[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleDeco);
                if (SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleDeco == SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleSell && !SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleDeco)
                {
                    SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleSell = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleSell;
                    (m_sells[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bPurpleSell);
                }
                break;

            case SellDecomType.EquGold:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldDeco = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldDeco;
                (m_decomposes[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldDeco);
                if (SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldDeco == SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldSell && !SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldDeco)
                {
                    SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldSell = !SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldSell;
                    (m_sells[int.Parse(go.name)].GetComponent<UIToggle>() as UIToggle).Set(!SingleInstance.SingleInstance<LocallySaveFile>.instance.bGoldSell);
                }
                break;
        }
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.OnEvent(SettingBroadcast.SellDecom);
    }

    /// <summary>
    /// Rebuilds m_SellList and m_DecoList from scratch. Each list is cleared, then receives the
    /// parsed name of every checked toggle in array order. If the checked sell toggles are named 0
    /// and 2 and sit at indices 0 and 2, m_SellList becomes 0 followed by 2.
    /// </summary>
    private void SaveState() {
        //存储选择的出售状态
        SingleInstance.SingleInstance<LocallySaveFile>.instance.m_SellList.Clear ();
        foreach (GameObject go in m_sells)
        {
            // Reads UIToggle.value, not the LocallySaveFile flag. Since toggles are drawn as the
            // inverse of their flags, the list holds the qualities whose flag is false.
            if (!go.GetComponent<UIToggle>().value) continue;
            SingleInstance.SingleInstance<LocallySaveFile>.instance.m_SellList.Add (int.Parse (go.name));
        }
        //存储选择的分解状态
        SingleInstance.SingleInstance<LocallySaveFile>.instance.m_DecoList.Clear();
        // Same rebuild for the decompose column, into m_DecoList.
        foreach (GameObject go in m_decomposes)
        {
            if (!go.GetComponent<UIToggle>().value) continue;
            SingleInstance.SingleInstance<LocallySaveFile>.instance.m_DecoList.Add (int.Parse (go.name));
        }
    }
}
