using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// Settings kept on the device for each account: sound, picture, hang-up pickup/sell/decompose
/// choices. GetAcc reads an account's file (or starts from the defaults); Save writes it to
/// persistent storage as JSON.
/// </summary>
public class LocallySaveFile : SingleInstance<LocallySaveFile>
{
    public string account = string.Empty;
    public string password = string.Empty;

    public float soundVolume = 0.5f;
    public float sfxVolume = 1f;
    /// <summary>
    /// SettingTogType numbers: 1 low, 2 mid, 4 high.
    /// </summary>
    public int screenNumLevel = 2;
    public int qualityLevel = 2;

    public bool CampKill = true;

    public bool DrugPickup = true;
    public bool PropPickup = true;
    public bool MoneyPickup = true;
    public bool OtherPickup = true;
    public bool EquWhitePickup = true;
    public bool EquGreenPickup = true;
    public bool EquBluePickup = true;
    public bool EquPurplePickup = true;
    public bool EquGoldPickup = true;

    public bool bWhiteSell;
    public bool bGreenSell;
    public bool bBlueSell;
    public bool bPurpleSell;
    public bool bGoldSell;
    public bool bWhiteDeco;
    public bool bGreenDeco;
    public bool bBlueDeco;
    public bool bPurpleDeco;
    public bool bGoldDeco;

    /// <summary>
    /// Qualities (0 white .. 4 gold) whose items hang-up sells or decomposes.
    /// </summary>
    public List<int> m_SellList = new List<int>();
    public List<int> m_DecoList = new List<int>();

    public bool bSell
    {
        get { return m_SellList.Count > 0; }
    }

    public bool bDecompose
    {
        get { return m_DecoList.Count > 0; }
    }

    /// <summary>
    /// Takes this account's saved settings; an account never saved keeps the current values.
    /// </summary>
    public void GetAcc(string acc)
    {
        string file = FileOf(acc);
        if (File.Exists(file))
        {
            JsonMapper.ToObject<LocallySaveFile>(File.ReadAllText(file)).CopyTo(this);
        }
        account = acc;
    }

    public void Save()
    {
        if (string.IsNullOrEmpty(account))
            return;
        File.WriteAllText(FileOf(account), JsonMapper.ToJson(this));
    }

    void CopyTo(LocallySaveFile other)
    {
        foreach (var field in typeof(LocallySaveFile).GetFields())
            if (!field.IsStatic)
                field.SetValue(other, field.GetValue(this));
    }

    static string FileOf(string acc)
    {
        foreach (char c in Path.GetInvalidFileNameChars())
            acc = acc.Replace(c, '_');
        return Path.Combine(Application.persistentDataPath, "LocallySave_" + acc + ".json");
    }
}
