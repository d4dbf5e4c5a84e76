/*
 * Lets the player pick an amount of m_gold to convert at the global auction exchange rate, then
 * sends the conversion request after a confirmation hint. Each OnEnable reloads the rate and the
 * bounds and resets the amount. Typing, the plus and minus buttons and their long-press repeat all
 * write to the input field, which ChangeInputNumber parses and clamps into curnumber. UpdateData
 * then derives total and the confirm button state, and SureCallBack sends total with money type 2.
 */
using UnityEngine;
using System.Collections;

public class ExchangeItem : MonoBehaviour
{
    /// <summary>
    /// 提示语
    /// </summary>
    [SerializeField]
    private UILabel m_tips;

    /// <summary>
    /// 输入框
    /// </summary>
    [SerializeField]
    private UIInput m_input;

    /// <summary>
    /// 绑付金数值
    /// </summary>
    [SerializeField]
    private UILabel m_goldNumber;
    /// <summary>
    /// 绑付金图标
    /// </summary>
    [SerializeField]
    private UISprite m_newicon;
    /// <summary>
    /// 原价图标
    /// </summary>
    [SerializeField]
    private UISprite m_oldicon;
    /// <summary>
    /// 灵玉数值
    /// </summary>
    [SerializeField]
    private UILabel m_lingyuNumber;
    /// <summary>
    /// 确定按键
    /// </summary>
    [SerializeField]
    private UIButton m_sureBtn;
    /// <summary>
    /// 确定文本
    /// </summary>
    [SerializeField]
    private UILabel m_sureLabel;
    /// <summary>
    /// 减按钮
    /// </summary>
    [SerializeField]
    private GameObject m_subBtn;
    /// <summary>
    /// 加按钮
    /// </summary>
    [SerializeField]
    private GameObject m_addBtn;

    /// <summary>
    /// 兑换汇率
    /// </summary>
    private int exchangeRate;

    /// <summary>
    /// This is the amount the player picks; ChangeInputNumber keeps it between 0 and m_gold, and
    /// UpdateData multiplies it into total.
    /// </summary>
    private int curnumber;

    private int total;

    // 最大值
    private int max;

    // 最小值
    private int min;

    // long按
    private bool m_quickAccess = false;

    /// <summary>
    /// 开始
    /// </summary>
    void Start()
    {
        m_tips.text = Helpers.Language(70435);
        m_sureLabel.text = Helpers.Language(70434);
        // NGUI onPress passes true on press and false on release, and both handlers start or stop
        // the repeat from that flag.
        UIEventListener.Get(m_subBtn).onPress = SubOnPress;
        UIEventListener.Get(m_addBtn).onPress = AddOnPress;
    }

    void OnEnable()
    {
        SetData();
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    private void SetData()
    {
        exchangeRate = Helpers.globalVariable.m_auction_exchange_rate;
        // With m_gold at 0 or below, both bounds are 0, so curnumber starts at 0 and the confirm
        // button stays disabled. With m_gold at 50, the range is 1 to 50 and curnumber starts at
        // 1.
        max = Helpers.playerData.m_gold <= 0 ? 0 : Helpers.playerData.m_gold;
        min = Helpers.playerData.m_gold <= 0 ? 0 : 1;
        curnumber = min;
        m_goldNumber.text = curnumber.ToString();
        UpdateData();
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    private void UpdateData()
    {
        // For example, curnumber 3 at a rate of 10 gives total 30. The button is enabled only when
        // curnumber is at least 1.
        total = curnumber * exchangeRate;
        m_lingyuNumber.text = total.ToString();
        m_sureBtn.isEnabled = curnumber >= 1 ? true : false;
    }

    /// <summary>
    /// 改变输入数字
    /// </summary>
    public void ChangeInputNumber()
    {
        // A failed parse, such as empty or non-numeric text, leaves curnumber at 0 and lands in
        // the second branch.
        int.TryParse(m_input.value, out curnumber);
        if (curnumber > Helpers.playerData.m_gold)
        {
            // Going above m_gold clamps the amount to max and ends any long-press repeat, so
            // holding plus stops at the top.
            curnumber = max;
            m_quickAccess = false;
            StopCoroutine("ContinuedOnPress");
        }
        else if (curnumber <= 0)
        {
            // The field is rewritten to "0" and read again, and the repeat ends, so holding minus
            // stops at zero.
            m_input.value = "0";
            int.TryParse(m_input.value, out curnumber);
            m_quickAccess = false;
            StopCoroutine("ContinuedOnPress");
        }
        m_goldNumber.text = curnumber.ToString();
        UpdateData();
    }

    /// <summary>
    /// 减按键回调
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="state"></param>
    void SubOnPress(GameObject sender, bool state)
    {
        if (state)
        {
            // The new step is written into the input field, computed from curnumber; curnumber
            // itself is not changed here.
            m_input.value = curnumber - 1 + "";
            m_quickAccess = false;
            // The running repeat is stopped before a new one starts, so at most one loop runs. The
            // string form of StopCoroutine only finds coroutines started by name, which is why
            // both calls use "ContinuedOnPress".
            StopCoroutine("ContinuedOnPress");
            StartCoroutine("ContinuedOnPress", "-");
        }
        else
        {
            m_quickAccess = false;
            StopCoroutine("ContinuedOnPress");
        }
    }

    /// <summary>
    /// 加按键回调
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="state"></param>
    private void AddOnPress(GameObject sender, bool state)
    {
        if (state)
        {
            m_input.value = curnumber + 1 + "";
            m_quickAccess = false;
            StopCoroutine("ContinuedOnPress");
            StartCoroutine("ContinuedOnPress", "+");
        }
        else
        {
            m_quickAccess = false;
            StopCoroutine("ContinuedOnPress");
        }
    }

    /// <summary>
    /// long安
    /// </summary>
    /// <param name="o"></param>
    /// <returns></returns>
    IEnumerator ContinuedOnPress(object o)
    {
        float time = Time.realtimeSinceStartup;
        int increment = 0;

        // The repeat begins only after the button has been held for 0.38 s; a release before then
        // stops the coroutine during the wait.
        yield return new WaitForSeconds(0.38f);
        m_quickAccess = true;

        switch (o.ToString())
        {
            case "-":
                while (m_quickAccess)
                {
                    yield return new WaitForSeconds(0.02f);
                    increment = (int)(Time.realtimeSinceStartup - time);
                    // The elapsed whole seconds t since the press give an extra step of
                    // int(12t/(t+2)). At t=0 the value moves by 1 per 0.02 s tick, at t=1 by 5, at
                    // t=2 by 7 and at t=10 by 11, and never by more than 12.
                    increment = (int)(12 * increment / (increment + 2f));
                    //向下加
                    m_input.value = curnumber - 1 - increment + "";
                }
                break;
            case "+":
                while (m_quickAccess)
                {
                    yield return new WaitForSeconds(0.02f);
                    increment = (int)(Time.realtimeSinceStartup - time);
                    increment = (int)(12 * increment / (increment + 2f));
                    //向上加
                    m_input.value = curnumber + 1 + increment + "";
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 退出界面
    /// </summary>
    public void Exit()
    {
        SingleInstance<UIManager>.instance.CloseUI<UIExchangeItem>(PanelShowStyle.Nomal);
    }

    /// <summary>
    /// 确定回调
    /// </summary>
    public void SureCallBack()
    {
        SingleInstance<UIManager>.instance.CloseUI<UIExchangeItem>(PanelShowStyle.Nomal);
        // This panel closes first. The OK callback reads the total field when it is clicked, not
        // when the hint opens.
        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.HintType_OkAndNo, string.Format(Helpers.Language(70436), curnumber, total),
                                                                                        Helpers.Language(70001), () => {
                                                                                            ProtoNetWorkMessage.c2gs_convert_auction_money convertMoney = new ProtoNetWorkMessage.c2gs_convert_auction_money();
                                                                                            convertMoney.money_type = 2; //绑付金
                                                                                            convertMoney.auction_money_number = total;//兑换数目
                                                                                            SingleInstance<MapServer>.instance.Send(convertMoney, ProtoNetWorkMessage.GameCode.cmd_c2gs_convert_auction_money);
                                                                                            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                                                                                        });
    }



}
