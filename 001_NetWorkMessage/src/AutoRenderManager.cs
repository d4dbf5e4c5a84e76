using UnityEngine;

/// <summary>
/// Scales the render resolution to the image quality the player picked: the screen's own size at
/// High, 3/4 of it at Mid and 1/2 at Low.
/// </summary>
public class AutoRenderManager : SingleInstance.SingleInstance<AutoRenderManager>
{
    int m_width = Screen.width;
    int m_height = Screen.height;

    public void ChangeRenderPixel(SettingTogType type)
    {
        float scale = type == SettingTogType.Low ? 0.5f : type == SettingTogType.Mid ? 0.75f : 1f;
        Screen.SetResolution((int)(m_width * scale), (int)(m_height * scale), Screen.fullScreen);
    }
}
