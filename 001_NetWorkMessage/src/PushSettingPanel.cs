using UnityEngine;

/// <summary>
/// Settings tab for push notices (TopBtn shows one tab at a time).
/// </summary>
public class PushSettingPanel : MonoBehaviour
{
    public void OnShow(bool show)
    {
        gameObject.SetActive(show);
    }
}
