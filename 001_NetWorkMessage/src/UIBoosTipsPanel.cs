/*
 * Shows a popup with the details and reward items of one world boss. Start sets a fixed title,
 * subscribes SetTipsInfo to the ShowBoosTipsPanel event raised by boss entry clicks, wires the
 * close button and hides the panel, and OnDestroy unsubscribes. SetTipsInfo fills the text, picks
 * the reward list for the player's career, rebuilds the reward entries and shows the panel.
 * FixedUpdate then keeps the time label current from the stored info.
 */
using UnityEngine;
using System.Collections.Generic;
using SingleInstance;

public class UIBoosTipsPanel : MonoBehaviour
{
    [SerializeField]
    UILabel _title1;
    [SerializeField]
    UILabel _title2;
    [SerializeField]
    UILabel _name;
    [SerializeField]
    UILabel _time;
    [SerializeField] 
    UILabel _map;


    [SerializeField]
    private GameObject _itemPrefab;
    [SerializeField]
    private GameObject _parentObj;
    [SerializeField]
    private GameObject _close;

    List<UIboosTipsItem> _tipsList=new List<UIboosTipsItem>();
    WorldBossInfo m_worldBossInfo;
    void Start()
    {
        _title2.text = SingleInstance<LanguageManager>.Instance.GetValueById(360002);
        SingleInstance<UIEventManager>.Instance.AddEvent<WorldBossInfo>(UIEventEnum.ShowBoosTipsPanel, SetTipsInfo);
        UIEventListener.Get(_close).onClick = OnCloseBtn;
        // Start runs only on an active object, so the panel must begin active for the subscription
        // to happen before it hides itself.
        gameObject.SetActive(false);
    }

    public void SetTipsInfo(WorldBossInfo info)
    {
	    m_worldBossInfo = info;
        _map.text = string.Format(Helpers.Language(930002), Helpers.Language(info.m_def.m_place));
        // The level falls back to the id modulo 100 when no monster property def exists, the same
        // rule the list entries use.
        MonsterPropertyDef def = SingleInstance<MonsterPropertyDefManager>.instance.GetDataByID(info.m_def.m_id);
        if (def != null)
        {
            _title1.text = SingleInstance<LanguageManager>.instance.GetValueById(info.m_def.m_name);
            _name.text = SingleInstance<LanguageManager>.Instance.GetValueById(60099) + ":" + def.m_level.ToString() + SingleInstance<Helpers>.instance.GetLanguageString(950065);
        }
        else
        {
            _title1.text = SingleInstance<LanguageManager>.instance.GetValueById(info.m_def.m_name);
            _name.text = SingleInstance<LanguageManager>.Instance.GetValueById(60099) + ":" + (info.m_def.m_id%100).ToString() + SingleInstance<Helpers>.instance.GetLanguageString(950065);
        }

	    // FixedUpdate overwrites this text on the next physics step.
	    _time.text = SingleInstance<LanguageManager>.instance.GetValueById(990303) + string.Empty ;

	    int career = SingleInstance<GameGlobalData>.Instance.playerData.m_info.m_career;
        List<int> itemList = new List<int>();

        // A career other than these three leaves the list empty, so no reward entries are built.
        switch (career)
        {
            case (int)RoleProfessional.ZS:
                itemList = StringHelper(info.m_def.m_reward_zs);
                break;
            case (int)RoleProfessional.DS:
                itemList = StringHelper(info.m_def.m_reward_ds);
                break;
            case (int)RoleProfessional.FS:
                itemList = StringHelper(info.m_def.m_reward_fs);
                break;
        }

        // Previous reward entries are destroyed before new ones are built, so repeated opens do
        // not stack items.
        for (int i = 0; i < _tipsList.Count; i++)
        {
            Destroy(_tipsList[i].gameObject);
        }
        _tipsList.Clear();

        for (int i = 0; i < itemList.Count; i++)
        {
            GameObject obj = NGUITools.AddChild(_parentObj, _itemPrefab);
            UIboosTipsItem m_bossItem = obj.GetComponent<UIboosTipsItem>();
            m_bossItem.Setinfo(itemList[i]);
            // Clones made after the template was hidden by an earlier call start inactive, so they
            // are switched on here.
            if (obj.activeSelf == false)
            {
                obj.SetActive(true);
            }
            _tipsList.Add(m_bossItem);
        }

        _itemPrefab.SetActive(false);

        _parentObj.GetComponent<UIGrid>().enabled = true;
        gameObject.SetActive(true);
    }

    void OnCloseBtn(GameObject sender)
    {
        gameObject.SetActive(false);
    }

    void FixedUpdate()
    {
        if (m_worldBossInfo != null)
        {
            if (!m_worldBossInfo.m_bAlive)
            {
                if (m_worldBossInfo.m_count != null)
                {
                    _time.text = m_worldBossInfo.m_count.GetWorldBossTimeString();
                }
            }
            else
            {
                // 存活ui显示
                _time.text = string.Format(SingleInstance<LanguageManager>.instance.GetValueById(900346), m_worldBossInfo.m_line);
            }
        }
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.Instance.RemoveEvent<WorldBossInfo>(UIEventEnum.ShowBoosTipsPanel, SetTipsInfo);
    }

    List<int> StringHelper(string str)
    {
        // A value such as "1001;1002" gives [1001, 1002]; a part that int.Parse cannot read
        // throws.
        string[] strs = str.Split(';');
        List<int> IntList = new List<int>();
        if (strs.Length == 0)
        {
            return IntList;
        }
        for (int i = 0; i < strs.Length; i++)
        {
	        if (strs[i] != string.Empty || strs[i] != string.Empty)
	        {
	            IntList.Add(int.Parse(strs[i]));
	        }
        }
        return IntList;
    }
}
