using UnityEngine;

/// <summary>
/// The player's city, started with the game. The last known city is kept on the device and read
/// back at start; SetCity stores a newly located one.
/// </summary>
public class LocationCity : MonoBehaviour
{
    private const string Key = "LocationCity";

    public string m_city = string.Empty;

    void Start()
    {
        m_city = PlayerPrefs.GetString(Key, string.Empty);
    }

    public void SetCity(string city)
    {
        m_city = city ?? string.Empty;
        PlayerPrefs.SetString(Key, m_city);
    }
}
