using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// The game's texts by id, read once from Resources/Language (a JSON object of id to text). An id
/// without a text gives the id itself, so the missing entry shows where it is used.
/// </summary>
public class LanguageManager : SingleInstance<LanguageManager>
{
    private Dictionary<int, string> m_texts;

    public LanguageManager()
    {
        m_texts = new Dictionary<int, string>();
        TextAsset asset = Resources.Load<TextAsset>("Language");
        if (asset == null)
        {
            Debug.LogError("LanguageManager: no Language data");
            return;
        }
        JsonData data = JsonMapper.ToObject(asset.text);
        foreach (string key in data.Keys)
        {
            int id;
            if (int.TryParse(key, out id))
                m_texts[id] = (string)data[key];
        }
    }

    public string GetValueById(int id)
    {
        string text;
        if (m_texts.TryGetValue(id, out text))
            return text;
        return id.ToString();
    }
}
