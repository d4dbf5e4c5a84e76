/*
 * Shows the player's currency amounts in a top-anchored bar that slides in and out through a
 * TweenPosition. Start fills the labels and hides the bar. The OpenMainPalyerMoney event then runs
 * Show, which plays the tween and remembers the requesting panel's text form. That text is parsed
 * later by AddButtonCallBack to decide which recharge view to open. Label colours follow value
 * tiers in SetColor.
 */
using System;
using UnityEngine;
using SingleInstance;
using CommonEnum;
using ProtoNetWorkMessage;
using Common.Net;
using Scene;

public class MainPlayerProperty : MonoBehaviour
{
    [SerializeField]
    private UILabel m_goldNum;
    [SerializeField]
    private UILabel m_bindGoldNum;
    [SerializeField]
    private UILabel m_coin;
    [SerializeField]
    private UILabel m_lingyu;

    private TweenPosition tp;
    private string panelstring;

    void Awake()
    {
        // Any MainPlayerMoneyChange refreshes every label, whatever data the event carries.
        UIEventManager.instance.AddEvent<PlayerData>(UIEventEnum.MainPlayerMoneyChange, InitData);
        UIEventManager.instance.AddEvent<bool, IUIPanel>(UIEventEnum.OpenMainPalyerMoney, Show);
    }

    /// <summary>
    /// Use this for initialization
    /// </summary>
    void Start()
    {
        MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(this.gameObject, UIAnchorEnum.Top);
        // The bar starts hidden; only Show makes it visible.
        this.gameObject.SetActive(false);
        tp = base.transform.FindChild("GameObject").GetComponent<TweenPosition>();
        InitData(SingleInstance<GameGlobalData>.instance.playerData);
    }

    /// <summary>
    /// Blocks other info panels while the bar is shown. When b is false the tween plays in reverse,
    /// and only once it finishes are other panels allowed again and the bar hidden.
    /// </summary>
    private void Show(bool b,IUIPanel p)
    {
        UIEventManager.instance.OnEvent<bool>(UIEventEnum.CanOpenOtherInfo, false);
        this.gameObject.SetActive(true);

        if (tp == null)
        {
            tp = base.transform.FindChild("GameObject").GetComponent<TweenPosition>();
        }
        if (b)
        {
            tp.PlayForward();
        }
        else
        {
            tp.PlayReverse();
        }

        tp.enabled = true;

        tp.SetOnFinished(() =>
        {
            if (!b)
            {
                UIEventManager.instance.OnEvent<bool>(UIEventEnum.CanOpenOtherInfo, true);
                this.gameObject.SetActive(false);
            }
        });

        SceneEventManager.instance.OnEvent<MessageCharacterController>(SceneEventEnum.SeleteCharacterChange, null);
        // Saved for AddButtonCallBack, which reads the panel type name from this text.
        panelstring = p.ToString();
    }

    /// <summary>
    /// Ignores its argument and reads the amounts from UIHelper and the global player data.
    /// </summary>
    private void InitData(PlayerData data)
    {
        m_goldNum.text = UIHelper.GetGold(false);
        m_bindGoldNum.text = UIHelper.GetBindGold(false);
        m_coin.text = UIHelper.GetCoin(false);
        m_lingyu.text = UIHelper.GetLingYu(false);
        int bindCoin = SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin / 10000;
        // Each label's colour tier comes from the player-data field passed with it here.
        SetColor(m_coin, Helpers.playerData.m_bindCoin);
        SetColor(m_lingyu, Helpers.playerData.m_coin);
        SetColor(m_goldNum, Helpers.playerData.m_gold);
        SetColor(m_bindGoldNum, Helpers.playerData.m_bindGold);
    }

    /// <summary>
    /// Picks one of six colours by order of magnitude: below 1, below 10, below 100, below 1000,
    /// below 10000, and everything above. For example, 250 lands in the fourth tier.
    /// </summary>
    private void SetColor(UILabel lab, int n)
    {
        if (n < 1)
        {
            lab.color = new Color(0.8862745f, 0.8862745f, 0.8862745f);
        }
        else if (n < 10)
        {
            lab.color = new Color(0.03529412f, 0.8823529f, 0.1529412f);
        }
        else if (n < 100)
        {
            lab.color = new Color(0.3529412f, 0.7058824f, 1);
        }
        else if (n < 1000)
        {
            lab.color = new Color(1, 0.3529412f, 0.9294118f);
        }
        else if (n < 10000)
        {
            lab.color = new Color(1, 0.9529412f, 0.2941177f);
        }
        else
        {
            lab.color = new Color(0.8431373f, 0.07058824f, 0.07058824f);
        }
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<PlayerData>(UIEventEnum.MainPlayerMoneyChange, InitData);
        UIEventManager.instance.RemoveEvent<bool, IUIPanel>(UIEventEnum.OpenMainPalyerMoney, Show);
    }

    public void AddButtonCallBack(GameObject sender)
    {
        // For gold, the text between the first "(" and the first ")" of the saved panel string is
        // used as the recharge source. For example, "Panel (UIBag)" gives "UIBag".
        if (sender.name.Equals("gold"))
        {
            SingleInstance<UIManager>.instance.CloseAllUI();
            string temp = panelstring.Substring(panelstring.IndexOf("(") + 1, panelstring.IndexOf(")") - panelstring.IndexOf("(") - 1);
            // When the request came from the VIP or daily-activity panel, an empty source is
            // passed instead of the panel name.
            if (temp.Equals(typeof(UIVipPrepaid).ToString()) || temp.Equals(typeof(UIDailyActivity).ToString()))
            {
                SingleInstance<Helpers>.instance.OpenRecharge(string.Empty);
            }
            else
            {
                SingleInstance<Helpers>.instance.OpenRecharge(temp);
            }
        }
        else if (sender.name.Equals("bindgold"))
        {
            UIGetPath.m_itemId = 80000011;
            SingleInstance<UIManager>.instance.OpenUI<UIGetPath>(PanelShowStyle.Nomal);
        }
        else if (sender.name.Equals("coin"))
        {
            UIGetPath.m_itemId = 80000004;
            SingleInstance<UIManager>.instance.OpenUI<UIGetPath>(PanelShowStyle.Nomal);
        }
        else
        {
            // Any button name other than the three checked above opens the exchange panel.
            SingleInstance<UIManager>.instance.OpenUI<UIExchangeItem>(PanelShowStyle.Nomal);
        }
        
    }
}
