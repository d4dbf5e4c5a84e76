/*
 * Loads the properties panel and forwards a requested type to it. ShowByType stores the type, so a
 * request made before the prefab finishes loading is applied by the load callback; a stored 0
 * counts as no request.
 */
using UnityEngine;  

public class UIProperties : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    readonly string panelname = "UIProperties";
    Properties m_properties = null;
    int currentType = 0;


    // Use this for initialization
    void Start()
    {
        name = panelname;
        InitResource(panelname, InitResourcesHandler);
    }

    void InitResourcesHandler(bool b)
    {
        if (b)
        {
            m_properties = transform.FindChild(string.Format("{0}(Clone)", panelname)).GetComponent<Properties>();
            if (currentType != 0 && m_properties != null)
            {
                m_properties.SetTypeByOpen(currentType);
            }
        }
    }


    public override bool IsShield()
    {
        return false;
    }

    public override void Show()
    {

    }

    public override void Hide()
    {
        if (m_properties != null)
        {
            // Cleanup is handed to the Properties component only once loading has completed.
            m_properties.Recaver();
        }
    }

    public void ShowByType(int type)
    {
        currentType = type;
        if (m_properties != null)
        {
            m_properties.SetTypeByOpen(currentType);
        }
    }
}
