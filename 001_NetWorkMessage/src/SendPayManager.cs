/*
 * Posts a completed payment to the pay server and handles its reply. SendPostPay looks up the pay
 * definition for the current product, builds a pass-through info string, and starts an HttpWorker
 * with the order data as the only form field. CallBack handles the first successful reply once.
 * When the server answers "1" it reports the purchase events through the SDK manager, and it
 * always destroys the worker.
 */
using UnityEngine;
using System.Collections.Generic;

public class SendPayManager : SingleInstance.MonoSingleInstanceDontDestroy<SendPayManager>
{
    HttpWorker m_worker;
    string payPid;
    /// <summary>
    /// The definition and product id are kept in fields so that CallBack can report them after the
    /// request completes.
    /// </summary>
    PayDef  def;
    /// <summary>
    /// Set to 1 when a request starts and to 0 when a successful reply is handled, so a repeated
    /// successful callback is ignored.
    /// </summary>
    int count;
    public void SendPostPay(string data)
    {
        if (!string.IsNullOrEmpty(data))
        {
           
            def = SingleInstance.SingleInstance<PayDefManager>.instance.GetDataByID(AllSDKManager.instance.GetDefID());
            payPid = def.m_google_PID;
            // A saved pass-through value is used after URL-unescaping. If it is missing or empty,
            // one is built from role id, guid, server id, role name, product id, client version
            // and issue name, joined by commas.
            string clientinfo = WWW.UnEscapeURL(PlayerPrefs.GetString("tou_chuan"));
            if (string.IsNullOrEmpty(clientinfo))
            {
                clientinfo = MainCharacter.instance.m_control.m_info.m_ID.ToString() + "," + AllSDKManager.instance.GetGuid() + "," + SingleInstance.SingleInstance<ServerDataManager>.instance.choiceServer.id.ToString() + "," + MainCharacter.instance.m_control.m_info.m_name + "," + payPid + "," + Define.ClientVersion + "," + Define.IssueName;
            }
           
            // The order data becomes the form field name and the info string its value, so the
            // post carries a single field.
            Dictionary<string, string> paramap = new Dictionary<string, string> { { data, clientinfo } };

            m_worker = UnityCommon.GameUnitCreater.CreateGameUnit<HttpWorker>();
            m_worker.SetPostInfo(Define.SoldeVikPayWeb, paramap, CallBack);
            count = 1;
            Debug.LogError("PayIP: " + Define.SoldeVikPayWeb);
            Debug.LogError("订单：" + data);
            Debug.LogError("透传：" + clientinfo);
        }
    }

    public void CallBack(WWW www, bool b)
    {
        if (b&&count == 1)
        {
            count = 0;
            string str = www.text;
            if (str == "1")
            {

                // The first-purchase event fires only when the player's total gold is zero or
                // less.
                if(SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_totalGold<=0){
                    AllSDKManager.instance.FirstTimeExperience("Purchase");
                }
               
                AllSDKManager.instance.OverPay();

                // Purchase completion is logged only when a definition was found. Otherwise a
                // message is written to the log and nothing is reported.
                if (def != null)
                {
                    Debug.LogError("发送道具成功,结束订单并且统计：充值单号:" + AllSDKManager.instance.GetPurchaseInfo() + "_商品代码:" + payPid + "_统计代码:" + def.m_igaworks + "_游戏内商品金额:" + def.m_gameMoney + "_商品分类:" + def.m_category_code + "_realMoney:"+def.m_realMoney);
                    AllSDKManager.instance.PurchaseCompleteLog(AllSDKManager.instance.GetPurchaseInfo(), payPid, def.m_igaworks, def.m_realMoney.ToString(), def.m_category_code, def.m_realMoney.ToString());
                }
                else
                {
                    Debug.LogError("统计失败def==null");
                }
                
            }
            else if (str == "0")
            {
               

            }
        }

        // Runs after every callback, including failed ones and repeats ignored by the count check.
        DestroyImmediate(m_worker.gameObject);
    }
}
