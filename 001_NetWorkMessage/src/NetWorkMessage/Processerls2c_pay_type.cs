/*
 * Stores the login server's pay type in the static GameGlobalData.s_paytype, readable without an
 * instance.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
	public class Processerls2c_pay_type : ProcesserBase<ls2c_pay_type, Processerls2c_pay_type>
	{
		public const int ID = 10019;

		public override void process()
		{
			DebugHelper.Log(DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			GameGlobalData.s_paytype = m_ProtoObj.pay_type;
		}
	}

}
