/*
 * Shows one of three side panels (explain, lock, info) in a fashion screen, chosen by
 * UIEventManager events. Start finds the panels by child name, hides lock and info, and registers
 * five handlers that OnDestroy removes again. Each open handler first calls HideAllPanel, so at
 * most one panel is visible after it. An overdue event is passed to the info panel without
 * changing which panel is shown.
 */
using UnityEngine;

public class FashionRightPanel : MonoBehaviour {
    ExplainPanel _explainPanel;
    LockPanel _lockPanel;
    InfoPanel _infoPanel;
	/// <summary>
	/// The explain panel stays in whatever state the scene left it in; only the lock and info
	/// panels are hidden here.
	/// </summary>
	void Start () {
        _explainPanel = transform.Find("ExplainPanel").GetComponent<ExplainPanel>();
        _lockPanel = transform.Find("LockPanel").GetComponent<LockPanel>();
        _infoPanel = transform.Find("InfoPanel").GetComponent<InfoPanel>();
        _lockPanel.gameObject.SetActive(false);
        _infoPanel.gameObject.SetActive(false);
        UIEventManager.Instance.AddEvent<int>(UIEventEnum.OpenFashionInfoPanel, OpenFashionInfoPanel);
        UIEventManager.Instance.AddEvent<int>(UIEventEnum.FashionOverdue, FashionOverDue);
        UIEventManager.Instance.AddEvent<int>(UIEventEnum.OpenFashionLockPanel, OpenFashionLockPanel);
        UIEventManager.Instance.AddEvent(UIEventEnum.OpenFashionExplainPanel, OpenFashionExplainPanel);
        UIEventManager.Instance.AddEvent(UIEventEnum.FashionPanelHideAllPanel, HideAllPanel);

    }

    void FashionOverDue(int fashionItemID) {
        // Passes the overdue item ID straight to the info panel.
        _infoPanel.FashionOverDue(fashionItemID);
    }

    void OpenFashionInfoPanel(int fashionItemID) {
        HideAllPanel();
        _infoPanel.ShowPanel(fashionItemID);
    }
    void OpenFashionLockPanel(int fashionItemID) {
        HideAllPanel();
        _lockPanel.ShowPanel(fashionItemID);
    }

    void OpenFashionExplainPanel(){
        HideAllPanel();
        _explainPanel.ShowPanel();
    }

    void HideAllPanel() {
        // Only active panels are switched off, so calling this when every panel is already hidden
        // changes nothing.
        if (_explainPanel.gameObject.activeSelf) {
            _explainPanel.gameObject.SetActive(false);
        }
        if (_lockPanel.gameObject.activeSelf) {
            _lockPanel.gameObject.SetActive(false);
        }
        if (_infoPanel.gameObject.activeSelf) {
            _infoPanel.gameObject.SetActive(false);
        }
    }

    void OnDestroy() {
        UIEventManager.Instance.RemoveEvent<int>(UIEventEnum.OpenFashionInfoPanel, OpenFashionInfoPanel);
        UIEventManager.Instance.RemoveEvent<int>(UIEventEnum.OpenFashionLockPanel, OpenFashionLockPanel);
        UIEventManager.Instance.RemoveEvent(UIEventEnum.OpenFashionExplainPanel, OpenFashionExplainPanel);
        UIEventManager.Instance.RemoveEvent(UIEventEnum.FashionPanelHideAllPanel, HideAllPanel);
        UIEventManager.Instance.RemoveEvent<int>(UIEventEnum.FashionOverdue, FashionOverDue);

    }
}
