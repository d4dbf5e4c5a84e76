using UnityEngine;

/// <summary>
/// Keeps the device's on-screen navigation buttons hidden (full-screen): at start, and again on
/// Begin after something brought them back.
/// </summary>
public class HideAndroidButtons : MonoBehaviour
{
    void Start()
    {
        Begin();
    }

    public void Begin()
    {
        Screen.fullScreen = true;
    }
}
