using UnityCommon.AudioPlay;

/// <summary>
/// Short calls for the game's sounds. A number is a music table id (its entry names the sound's
/// resource key); a string is the resource key itself.
/// </summary>
public static class AudioPlayHelper
{
    /// <summary>
    /// Key of the last background music, so it can be played again after a temporary track.
    /// </summary>
    public static string m_bgAudioName = string.Empty;

    public static void PlaySFX(int id)
    {
        string name = GetName(id);
        if (!string.IsNullOrEmpty(name))
            PlaySFX(name);
    }

    public static void PlaySFX(string name)
    {
        AudioManager.instance.PlaySFX(name);
    }

    public static void PlayMusic(int id, bool isBackground)
    {
        string name = GetName(id);
        if (!string.IsNullOrEmpty(name))
            PlayMusic(name, isBackground);
    }

    /// <param name="isBackground">the track is the scene's background music, to come back to</param>
    public static void PlayMusic(string name, bool isBackground)
    {
        if (isBackground)
            m_bgAudioName = name;
        AudioManager.instance.PlayMusic(name);
    }

    public static void SetMusicVol(float volume)
    {
        AudioManager.instance.SetMusicVolume(volume);
    }

    public static void SetSFXVol(float volume)
    {
        AudioManager.instance.SetSFXVolume(volume);
    }

    public static void Clear()
    {
        AudioManager.instance.Clear();
    }

    static string GetName(int id)
    {
        MusicDef def = SingleInstance<MusicDefManager>.instance.GetDataByID(id);
        return def != null ? def.m_name : null;
    }
}
