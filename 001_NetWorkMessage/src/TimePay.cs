/*
 * Payment helper. The constructor fills the host slot of the notify URL from Define.IP. CallBack
 * turns a web reply into a hint dialog: it parses the JSON into CallbackData and alerts unless
 * errcode is "0", and it alerts on any failed request. Static helpers hash text with MD5 and
 * percent-encode strings.
 */
using UnityEngine;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Text;

using LitJson;
using SingleInstance;
using GameSpace;
using Asset;

public class Order
{
    public long m_orderNumber;
    public string m_price;
}

/// <summary>
/// 支付
/// </summary>
public class TimePay
{

    public class CallbackData
    {
        public string message;
        public string other;

        public string errcode;
    }
    /// <summary>
    /// 获取订单号webservice地址
    /// </summary>
    const string _orderWebConnection = "http://sdk.example/order/createOrderWeb";
    const string _key = "YOUR_SDK_KEY";

    private HttpWorker m_worker;

    /// <summary>
    /// 支付回调成功后的通知地址
    /// </summary>
    private string _callback = "http://{0}/banben/ios_zfb/index.php";
    public TimePay()
    {
        // This runs once per instance, so each TimePay built after Define.IP changes picks up the
        // new host.
        _callback = string.Format(_callback, Define.IP);
    }
	/// <summary>
	/// 生成订单号
	/// </summary>
	/// <param name="payinfo">支付结构体.</param>
	public void Connection(Pay payinfo)
	{
        Order order = new Order();
        order.m_orderNumber = DateTime.Now.ToBinary();
	}

    public void Connection(PayDef payinfo)
    {
        Order order = new Order();
        order.m_orderNumber = DateTime.Now.ToBinary();
    }

    /// <summary>
    /// 回调
    /// </summary>
    /// <param name="b">If set to <c>true</c> b.</param>
    void CallBack(WWW www, bool b)
	{
		// b reports whether the request itself succeeded; a successful request can still carry an
		// error code.
		if (b)
		{
			Debug.Log("成功 : www.text is " + www.text);
			CallbackData callback = JsonMapper.ToObject<CallbackData>(www.text);
			// A reply without errcode leaves the field null, which also differs from "0" and shows
			// the failure hint.
			if (callback.errcode != "0")
			{
                UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.Text | HintType.Center, Helpers.instance.GetLanguageString(950112), Helpers.Language(70001), delegate ()
                {
                    UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                });
                Debug.Log(callback.errcode);
			}
		}
		else
		{
            Debug.Log("失败:www error is " + www.error);
            UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.Text | HintType.Center, Helpers.instance.GetLanguageString(950113), Helpers.Language(70001), delegate ()
            {
                UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            });
		}
	}

   

	/// <summary>
	/// 对代理服务进行MD5加密
	/// </summary>
	/// <returns>加密串.</returns>
	/// <param name="myString">加密前字符串.</param>
	public static string GetMD5(string myString)
	{

		MD5 md5 = new MD5CryptoServiceProvider();

		byte[] fromData = System.Text.Encoding.UTF8.GetBytes(myString);

		byte[] targetData = md5.ComputeHash(fromData);

		// Starting from null works because concatenation treats null as empty; the result is 32
		// lowercase hex characters, two per hash byte.
		string byte2String = null;
		for (int i = 0; i < targetData.Length; i++)
		{
			byte2String += targetData[i].ToString("x2");
		}

		return byte2String;
	}

	/// <summary>
	/// MD5Encrypt 给一个字符串进行MD5加密
	/// </summary>
	/// <param name="strText">待加密字符串</param>
	/// <returns></returns>
	public static string MD5Encrypt(string strText)
	{
		MD5 md5 = new MD5CryptoServiceProvider();
		byte[] result = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(strText));
		// Returns the 16 raw hash bytes read as text in the platform default encoding, not hex, so
		// the result differs from GetMD5's output for the same input.
		return System.Text.Encoding.Default.GetString(result);
	}


	public static string UrlEncode(string str)
	{
		StringBuilder builder = new StringBuilder();
		for (int i = 0; i < str.Length; i++)
		{
			char c = str[i];
			// Only ASCII letters, digits and '.' pass through; everything else, including space,
			// '-' and '_', is percent-encoded.
			if (((((c >= 'a') && (c <= 'z')) || ((c >= 'A') && (c <= 'Z'))) || ((c >= '0') && (c <= '9'))) || (c == '.'))
			{
				builder.Append(c);
			}
			else
			{
				// Each char is encoded on its own, so '中' becomes %E4%B8%AD and ' ' becomes %20.
				byte[] bytes = UTF8Encoding.UTF8.GetBytes(str.ToCharArray(), i, 1);
				for (int j = 0; j < bytes.Length; j++)
				{
					builder.Append("%" + Convert.ToString(bytes[j], 0x10).ToUpper());
				}
			}
		}
		return builder.ToString();
	}
}
