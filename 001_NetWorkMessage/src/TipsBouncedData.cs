/*
tips数据类
*/
using UnityEngine;
/// <summary>
/// Plain holder for a tip's name, description, icon name and integer type.
/// </summary>
public class TipsBouncedData
{
    public string m_name;
    public string m_des;
    public string m_iconName;
    public int m_type;
    public void SetData()
    {
    }
}
