/// <summary>
/// Holds one recharge option. Init copies a server pay_info: real_money arrives in hundredths and
/// is divided by 100, so 990 becomes 9.9, and isBind becomes true only when it equals 1. Init also
/// loads the PayDef by id, and only when that def is found does it copy the platform flag, store
/// product ID and name; otherwise those fields keep their earlier values. The int constructor loads
/// only the def.
/// </summary>
public class Pay
{
	private PayDef m_info;
	
	public int m_id;
	public int m_iosOrAndr;
	public int m_type;
	public float m_realMoney;
	public int m_gameMoney;
	public int m_firstPay;
	public int m_extraAward;
	public bool m_hasGameMoney;
	public bool m_hasRealMoney;
	public bool m_hasFirstAward;
	public bool m_isBind;
	public string m_name;
	public bool m_isFirst;
	public string m_appstroneID;

	public Pay(){}
	public Pay(int id)
	{
		m_info = PayDefManager.instance.GetDataByID(id);
	}
	
	public PayDef GetInfo()
	{
		return m_info;
	}

	public bool IsFirst
	{
		get
		{
			return m_isFirst;
		}
		set
		{
			m_isFirst = value;
		}
	}
	public void Init(ProtoNetWorkMessage.pay_info info)
	{
		m_id = info.id;
		m_info = PayDefManager.instance.GetDataByID(m_id);
		m_type = info.type;
		m_realMoney = info.real_money /100f; //reallt money 单位是分
		m_gameMoney = info.game_money;
		m_firstPay = info.first_pay_award;
		m_extraAward = info.extra_award;
		m_isBind = info.isBind.Equals(1);
		if (m_info != null)
		{
			m_iosOrAndr = m_info.m_androidOrIos;
			m_appstroneID = m_info.m_appproductID;
			m_name = m_info.m_name;
		}
	}
}
