/*
 * Switches the guild warehouse view between three sub-panels (exchange, donate and recycle)
 * through a strip of three tab buttons. Each button handler shows its own panel, hides the other
 * two and calls SetBtnHandler. SetBtnHandler first dims every tab background and label, then
 * highlights the pressed button. OnShow always lands on the exchange tab. The log panel is driven
 * separately by the Guild_House_Log event, which is registered in Start and removed in OnDestroy.
 */
using SingleInstance;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 仓库界面操作
/// </summary>
public class HouseFace : MonoBehaviour
{
    [SerializeField]
    protected GameObject exchangeBtn;   //联盟兑换
    [SerializeField]
    protected GameObject donateBtn;     //联盟捐赠
    [SerializeField]
    protected GameObject recycleBtn;    //联盟回收

    /// <summary>
    /// Tab backgrounds that SetBtnHandler resets as a whole, so every tab listed here loses its
    /// highlight on each switch.
    /// </summary>
    [SerializeField]
    protected List<UISprite> backLis;
    [SerializeField]
    protected List<UILabel> labelLis;

    [SerializeField]
    protected exchangepanel ExchangePanel;
    [SerializeField]
    protected donatepanel DonatePanel;
    [SerializeField]
    protected recyclepanel RecyclePanel;
    [SerializeField]
    protected logpanel LogPanel;

    private readonly string BACK_ACTIVATE_NAME = "1fra_zhangjiemingcheng1";
    private readonly string BACK_UNACTIVATE_NAME = "1fra_zhangjiemingcheng2";
    private Color LABEL_ACTIVATE_COLOR = new Color(0.93333334f, 0.7882353f, 0.4f, 255);
    private Color LABEL_UNACTIVATE_COLOR = new Color(0.8862745f, 0.8862745f, 0.8862745f, 255);

    #region MonoBehaviour

    void Start()
    {
        SingleInstance<UIEventManager>.instance.AddEvent<bool>(UIEventEnum.Guild_House_Log, LogPanel.OnOpenHandler);

        UIEventListener.Get(exchangeBtn).onClick += ExChangeBtnHandler;
        UIEventListener.Get(donateBtn).onClick += DonateBtnHandler;
        UIEventListener.Get(recycleBtn).onClick += RecycleBtnHandler;
    }

    void OnDestroy()
    {
        UIEventListener.Get(exchangeBtn).onClick -= ExChangeBtnHandler;
        UIEventListener.Get(donateBtn).onClick -= DonateBtnHandler;
        UIEventListener.Get(recycleBtn).onClick -= RecycleBtnHandler;

        SingleInstance<UIEventManager>.instance.RemoveEvent<bool>(UIEventEnum.Guild_House_Log, LogPanel.OnOpenHandler);
    }

    #endregion

    #region Public

    public void OnShow()
    {
        // The recycle tab is hidden when the GuildInfo role value is 0 and shown for any other
        // value.
        recycleBtn.SetActive(!SingleInstance<GuildInfo>.instance.m_role.Equals(0));
        gameObject.SetActive(true);
        // Selecting the exchange tab here resets the highlight and the panel visibility each time
        // the warehouse opens.
        ExChangeBtnHandler(exchangeBtn);
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
    }

    #endregion

    #region Private

    private void ExChangeBtnHandler(GameObject go)
    {
        SetBtnHandler(go);
        ExchangePanel.OnShow();
        DonatePanel.OnHide();
        RecyclePanel.OnHide();
    }

    private void DonateBtnHandler(GameObject go)
    {
        SetBtnHandler(go);
        ExchangePanel.OnHide();
        DonatePanel.OnShow();
        RecyclePanel.OnHide();
    }

    private void RecycleBtnHandler(GameObject go)
    {
        SetBtnHandler(go);
        ExchangePanel.OnHide();
        DonatePanel.OnHide();
        RecyclePanel.OnShow();
    }

    private void SetBtnHandler(GameObject go)
    {
        foreach (var v in backLis)
        {
            v.spriteName = BACK_UNACTIVATE_NAME;
        }

        foreach (var v in labelLis)
        {
            v.color = LABEL_UNACTIVATE_COLOR;
        }

        // The pressed button must have children named Background and Label with UISprite and
        // UILabel components, since both are looked up by name.
        go.transform.FindChild("Background").GetComponent<UISprite>().spriteName = BACK_ACTIVATE_NAME;
        go.transform.FindChild("Label").GetComponent<UILabel>().color = LABEL_ACTIVATE_COLOR;
    }

    #endregion
}
