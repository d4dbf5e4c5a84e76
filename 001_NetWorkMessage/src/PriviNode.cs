/*
 * Fills one VIP privilege card from the VIP's VipDef. It sets a title with the VIP level and an
 * unlock line with the required money, and keeps that line and m_buygold in public fields for
 * other code to read. It then builds the content text from the introduction string.
 */
using UnityEngine;

public class PriviNode : MonoBehaviour
{
	[SerializeField]
	private UILabel m_title;
	[SerializeField]
	private UILabel m_privilege;
	[SerializeField]
	private UILabel m_content;
	
	string strTitle = LanguageManager.instance.GetValueById(100001);
	string str = LanguageManager.instance.GetValueById(100002);
	
	public string privititile;
	public int cast;
	
	// Use this for initialization
    public void SetNode(VIP vipinfo)
	{
		VipDef _def = vipinfo.GetInfo();
		if(_def == null)
		{
			// A missing def returns early and leaves the labels as they were.
			return;
		}
		//标题
		m_title.text = string.Format(strTitle, _def.m_viplevel);

		// 充值*元解锁
		m_privilege.text = string.Format(str, _def.m_money);

        privititile = m_privilege.text;
		cast = _def.m_buygold;
		// The content is built by appending, so it is cleared first.
		m_content.text = string.Empty;
		// Entries are separated by ';' and empty ones are skipped. An "id,arg" entry formats that
		// language string with arg; any other entry is parsed whole as an id. For example,
		// "2001,5;2002" gives text 2001 with {0}=5, then text 2002, each followed by a newline. A
		// non-numeric id throws.
		if(_def.m_vipIntorduce!= string.Empty)
		{
			string[]_value = _def.m_vipIntorduce.Split(';');

			for(int i = 0; i<_value.Length; i++)
			{
				if(string.IsNullOrEmpty(_value[i]))
				{
					continue;
				}
				string[] _arg = _value[i].Split(',');
				if(_arg.Length == 2)
				{
					m_content.text += string.Format(LanguageManager.instance.GetValueById(int.Parse(_arg[0])), _arg[1]) + "\n";
				}
				else
				{
					m_content.text += LanguageManager.instance.GetValueById(int.Parse(_value[i])) + "\n";
				}
			}
		}
	}
}
