/*
 * Help popup: Start fills its title and body from language entries and hides it, OpenInfoPanel
 * shows it and the close button hides it again.
 */
using UnityEngine;
using SingleInstance;

public class InfoPlane : MonoBehaviour {
    [SerializeField]
    private UILabel m_title;

    [SerializeField]
    private UILabel m_info;

    [SerializeField]
    private GameObject m_close;

    void Start()
    {
        m_title.text = SingleInstance<LanguageManager>.instance.GetValueById(9320901);
        var info = SingleInstance<LanguageManager>.instance.GetValueById(9320902);
        // The stored text marks line breaks with a literal "/n", turned into real newlines here.
        info = info.Replace("/n","\n");
        m_info.text = info;
        this.gameObject.SetActive(false);

        UIEventListener.Get(m_close).onClick = OnInfoCloseClick;


    }

    public void OpenInfoPanel()
    {
        this.gameObject.SetActive(true);
    }

    void OnInfoCloseClick(GameObject sender)
    {
        this.gameObject.SetActive(false);
    }
}
