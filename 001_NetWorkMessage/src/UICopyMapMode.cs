/*
 * Shows a red-screen warning and switches music based on the player's HP fraction, compared
 * against two thresholds read from global config. HP change events and every Enable call run the
 * check; Enable also shows or hides the party object. Below the lower threshold, music entry 4034
 * starts; above the upper threshold, the warning goes and background music returns.
 */
using UnityEngine;
using UnityCommon;
using Ixlarel.Asset.ResLoad;
using System;
using UnityCommon.AudioPlay;

public class UICopyMapMode : MonoBehaviour
{
    [SerializeField]
    private GameObject m_copyMapInfo;
    [SerializeField]
    private GameObject m_party;
    [SerializeField]
    private GameObject m_redScreen;

    float m_minLimtHP;
    float m_maxLimtHP;


    bool isPlay = false;

    private void Awake()
    {
        UIEventManager.instance.AddEvent<bool>(UIEventEnum.EnableSeleteLineButton, Enable);
        UIEventManager.instance.AddEvent<int, int>(UIEventEnum.MainHeadHpInfoChange, ChangeHpInfo);
    }

    private void Start()
    {
        string[] limtStr = GlobalVariableDefManager.instance.GetDataByID(1).m_heartbeat.Split(';');
        // The heartbeat setting holds two percentages separated by ';', which become fractions, so
        // "20;30" gives 0.2 and 0.3.
        m_minLimtHP = float.Parse(limtStr[0]) / 100;
        m_maxLimtHP = float.Parse(limtStr[1]) / 100;
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<bool>(UIEventEnum.EnableSeleteLineButton, Enable);
        UIEventManager.instance.RemoveEvent<int ,int >(UIEventEnum.MainHeadHpInfoChange, ChangeHpInfo);
    }


    private void Enable(bool b)
    {
        m_party.SetActive(b);

        var playerInfo = GameGlobalData.instance.playerData.m_info;
        // Reapplies the current HP so the warning matches the player's state whenever the party
        // object is toggled.
        ChangeHpInfo(playerInfo.m_HP, playerInfo.m_maxHP);
    }

    private void ChangeHpInfo(int _nowHp,int _maxHp)
    {
        float nowHpScale = (float)_nowHp / _maxHp;
        // Between the two thresholds nothing changes, so the warning stays on until HP rises above
        // the upper one. Entry 4034 starts only if no player exists yet for its name, and
        // background music returns only if one does.
        if (nowHpScale < m_minLimtHP)
        {
            m_redScreen.SetActive(true);

            string audioPath = MusicDefManager.instance.GetDataByID(4034).m_name;
            if (AudioManager.GetInstance().GetAudioPlayer(audioPath) == null)
                AudioPlayHelper.PlayMusic(4034, false);
        }
        else if (nowHpScale > m_maxLimtHP)
        {
            m_redScreen.SetActive(false);

            string audioPath = MusicDefManager.instance.GetDataByID(4034).m_name;
            if (AudioManager.GetInstance().GetAudioPlayer(audioPath) != null)
                AudioPlayHelper.PlayMusic(AudioPlayHelper.m_bgAudioName , true);
        }
    }
}
