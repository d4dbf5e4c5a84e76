/*
 * One area button in the server-selection list. It holds the server list it stands for, shows a
 * name, and switches between a normal look and a selected look with the button disabled. A click
 * broadcasts ChoiceServer_Area with the item itself, which ChoiceServer handles.
 */
using UnityEngine;
using System.Collections.Generic;
using SingleInstance;

public class ServerAreaItem : MonoBehaviour {

    [SerializeField]
    private UIButton m_button;
    [SerializeField]
    private GameObject m_spriteNormal;
    [SerializeField]
    private GameObject m_spriteDisabled;
    [SerializeField]
    private GameObject m_chain;
    [SerializeField]
    private UILabel m_name;

    private List<ServerData> m_data;
    
    #region 属性接口

    public List<ServerData> data
    {
        get { return m_data; }
    }

    #endregion

    #region 组件函数

    /// <summary>
    /// The chain object shows for every index except 0. Servers whose id matches the first
    /// recommended server are flagged isRecommend on the shared ServerData objects, so ServerItem
    /// shows the marker. When data is non-empty, recommendServer must hold an entry, because index
    /// 0 is read.
    /// </summary>
    public void Init(int index, string name, List<ServerData> data)
    {
        m_data = data;
        m_name.text = name;
        m_chain.SetActive(index > 0);
        Normal();
        gameObject.SetActive(true);
        for (int i = 0; i < data.Count; i++)
        {
            if (data[i].id == SingleInstance<ServerDataManager>.instance.recommendServer[0].id)
            {
                data[i].isRecommend = true;
            }
        }
    }

    public void Reset()
    {
        gameObject.SetActive(false);
    }

    public void Normal()
    {
        m_button.isEnabled = true;
        m_spriteNormal.SetActive(true);
        m_spriteDisabled.SetActive(false);
    }

    public void Disabled()
    {
        m_button.isEnabled = false;
        m_spriteNormal.SetActive(false);
        m_spriteDisabled.SetActive(true);
    }

    #endregion

    #region 外部接口

    public void ButtonOnClick()
    {
        SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.ChoiceServer_Area, this);
    }

    #endregion
}
