/*
 * Drives three tabs (rare, elites and boss) that switch what the left panel lists and whether the
 * boss model panel or the info panel is shown. Each tab click first resets all three tabs to
 * unselected, then marks its own button and label as selected. ShowBossDefault returns to the rare
 * tab. The two refresh events refresh the right panel, then pass the level to the left panel, with
 * 1 as the first argument for rare and 2 for elites. Event handlers are added in Start and removed
 * in OnDestroy.
 */
using UnityEngine;

public class UIBoosFunctionPanel : MonoBehaviour
{
	private const string UNSELECT_COLOR = "[FFFFFF]";
	private const string SELECT_COLOR = "[EEC966]";
	[SerializeField]
    private GameObject _rareBtn;
    [SerializeField]
    private GameObject _elitesBtn;
    [SerializeField]
    private GameObject _boosBtn;

    [SerializeField]
    private UIboosLeftPanel _boosLeftPanel;

    [SerializeField]
    private GameObject _bossModelPanel;
    [SerializeField]
    private GameObject _infoPanel;

    [SerializeField]
    private UILabel _rareLabel;
    [SerializeField]
    private UILabel _elitesLabel;
    [SerializeField]
    private UILabel _bossLabel;

    [SerializeField]
    private UIBoosRightPanel _bossRightPanel;
	
	// Use this for initialization
	void Start () {
       
        UIEventListener.Get(_rareBtn).onClick = OnRareClick;
        UIEventListener.Get(_elitesBtn).onClick = OnElitesClick;
        UIEventListener.Get(_boosBtn).onClick = OnBoosClick;

        // The unselected look is applied to all tabs before ShowDefault below selects the rare tab
        // as the starting state.
        ReSetBtnView();
        
        SingleInstance.SingleInstance<UIEventManager>.Instance.AddEvent(UIEventEnum.ShowBossDefault, ShowDefault);

        SingleInstance.SingleInstance<UIEventManager>.Instance.AddEvent<int>(UIEventEnum.RefRareBossData, RefRareBossData);
        SingleInstance.SingleInstance<UIEventManager>.Instance.AddEvent<int>(UIEventEnum.RefElitesBossData, RefElitesBossData);
        ShowDefault();
	}

    public void ShowDefault()
    {
        OnRareClick(_rareBtn);

        _boosLeftPanel.ShowDefault();
    }

    private void RefRareBossData(int level)
    {
        _bossRightPanel.RefData();
        _boosLeftPanel.RefData(1,level);
    }

    private void RefElitesBossData(int level)
    {
        _bossRightPanel.RefData();
        _boosLeftPanel.RefData(2, level);
    }

    private void OnRareClick(GameObject sender)
    {
        ReSetBtnView();
        // Each tab button needs a child named Select. Otherwise Find returns null and reading
        // gameObject throws.
        _rareBtn.transform.Find("Select").gameObject.SetActive(true);

		SingleInstance.SingleInstance<Helpers>.instance.SetLableAttribute(_rareLabel,LabelStyle.TopTabSelect,990100);

        _boosLeftPanel.ShowRareNode();

        // The rare and elites tabs show the info panel and hide the model panel, and only the boss
        // tab does the reverse. The right panel is told which of the two is active.
        _bossModelPanel.SetActive(false);
        _infoPanel.SetActive(true);
        _bossRightPanel.OnChangeToModelPanel(false);
    }

    private void OnElitesClick(GameObject sender)
    {
        ReSetBtnView();
        _elitesBtn.transform.Find("Select").gameObject.SetActive(true);

		SingleInstance.SingleInstance<Helpers>.instance.SetLableAttribute(_elitesLabel,LabelStyle.TopTabSelect,990200);

        _boosLeftPanel.ShowElitesNode();

        _bossModelPanel.SetActive(false);
        _infoPanel.SetActive(true);
        _bossRightPanel.OnChangeToModelPanel(false);
    }

    private void OnBoosClick(GameObject sender)
    {
        ReSetBtnView();
        _boosBtn.transform.Find("Select").gameObject.SetActive(true);

		SingleInstance.SingleInstance<Helpers>.instance.SetLableAttribute(_bossLabel,LabelStyle.TopTabSelect,990300);

        _boosLeftPanel.ShowBoos();

        _bossModelPanel.SetActive(true);
        _infoPanel.SetActive(false);
        _bossRightPanel.OnChangeToModelPanel(true);
    }

    private void ReSetBtnView()
    {
        _rareBtn.transform.Find("Select").gameObject.SetActive(false);
        _elitesBtn.transform.Find("Select").gameObject.SetActive(false);
        _boosBtn.transform.Find("Select").gameObject.SetActive(false);

		// Each label gets the same id here as in its tab's selected call. Only the LabelStyle
		// argument differs between selected and unselected.
		SingleInstance.SingleInstance<Helpers>.instance.SetLableAttribute(_rareLabel,LabelStyle.TopTabUnSelect,990100);
		SingleInstance.SingleInstance<Helpers>.instance.SetLableAttribute(_elitesLabel,LabelStyle.TopTabUnSelect,990200);
		SingleInstance.SingleInstance<Helpers>.instance.SetLableAttribute(_bossLabel,LabelStyle.TopTabUnSelect,990300);

    }

    private void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.Instance.RemoveEvent(UIEventEnum.ShowBossDefault, ShowDefault);

        SingleInstance.SingleInstance<UIEventManager>.Instance.RemoveEvent<int>(UIEventEnum.RefRareBossData, RefRareBossData);
        SingleInstance.SingleInstance<UIEventManager>.Instance.RemoveEvent<int>(UIEventEnum.RefElitesBossData, RefElitesBossData);
    }
}
