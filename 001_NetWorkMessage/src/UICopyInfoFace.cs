/*
 * Panel wrapper that loads the UICopyInterFace resource when it starts and finds the CopyMapInfo
 * component once loading succeeds. After loading and on every Show it asks that face to refresh
 * its numbers. Hide closes the mesh controller, and destroying this panel also destroys the loaded
 * face.
 */
using GameSpace;
using SingleInstance;
using UnityEngine;

public class UICopyInfoFace : UIPanelBase<UICopyAllFace, UIDataInfoBase>
{
    private const string Name = "UICopyInterFace";
    private UICopyInfoInterFace m_face;

    private void Start()
    {
        gameObject.name = Name;
        InitResource(Name, MeshInitOver);
    }

    private void OnDestroy()
    {
        GameObject.Destroy(m_face.gameObject);
    }

    public override bool IsShield()
    {
        return false;
    }

    public override void Show()
    {
        // A copy entered again: the view and the side face the last Hide closed show again.
        if (m_face != null)
        {
            m_meshController.gameObject.SetActive(true);
            m_face.gameObject.SetActive(true);
        }
        UIEventManager.instance.OnEvent(UIEventEnum.CopyMap_RefreshNumber);
        base.Show();
    }

    public override void Hide()
    {
        m_meshController.Close();
        base.Hide();
    }

    private void MeshInitOver(bool b)
    {
        if (b)
        {
            // This runs only on a successful load. On failure m_face stays null, and Show then
            // skips the reactivation.
            m_face = transform.FindChild("UICopyInterFace(Clone)/CopyMapInfo").GetComponent<UICopyInfoInterFace>();
        }
        UIEventManager.instance.OnEvent(UIEventEnum.CopyMap_RefreshNumber);

        transform.localPosition = Vector3.zero;
    }
}
