/*
 * Fills one row of the resource retrieval list from a ResMap, in either common or perfect mode.
 * SetData writes the name, count and day labels. It then takes the first positive price in the
 * order ingot, bound ingot, gold, and turns the lock on only for the bound-ingot price. It also
 * builds one ResPro per award entry in the grid. OnClickBtn stores the row's ResMap in the shared
 * ResFindBackData and clears its isOnce flag. It then raises OpenResHint with the three prices for
 * the mode in ResFindBackData.curType, read at click time instead of the type passed to SetData.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResItem : MonoBehaviour {
	
	ResMap map;
	[SerializeField] UILabel m_name;
	[SerializeField] UILabel m_count;
	[SerializeField] UILabel m_day;
	[SerializeField] UILabel m_cost;
	[SerializeField] UILabel m_btnName;
	[SerializeField] UISprite m_coinIcon;
	[SerializeField] GameObject m_lock;
	[SerializeField] List<ResPro> m_proList;
	[SerializeField] UIGrid m_grid;

    
	public void SetData(ResMap map,ResType t) {
        this.map = map;
        m_name.text = map.Name;
        m_count.text = map.Count + Helpers.Language(971007);
        m_day.text = map.Day + Helpers.Language(971008);
        switch (t)
        {
            case ResType.perfect:
                m_btnName.text = Helpers.Language(971006);
                // Prices are checked in priority order; for example ingot 0, bound ingot 20 and
                // gold 500 show 20 with the lock on. If all three are zero, the cost label and
                // icon keep whatever they showed before.
                if ( map.PerfectIngotConsume > 0 )
                {
                    m_cost.text = map.PerfectIngotConsume.ToString();
                    // The lock object is optional; the Unity null check skips it when it is not
                    // assigned.
                    if (m_lock)
                        m_lock.SetActive(false);
                    m_coinIcon.spriteName = "1icon_yuanbao";
                }
                else if (map.PerfectBundIngotConsume > 0)
                {
                    m_cost.text = map.PerfectBundIngotConsume.ToString();
                    if (m_lock)
                        m_lock.SetActive(true);
                    m_coinIcon.spriteName = "1icon_yuanbao";
                }
                else if (map.PerfectGoldConsume > 0)
                {
                    m_cost.text = map.PerfectGoldConsume.ToString();
                    if (m_lock)
                        m_lock.SetActive(false);
                    m_coinIcon.spriteName = "1icon_jingbi";
                }

                // An empty award list skips the rebuild, so ResPro entries from an earlier SetData
                // call keep their old data.
                if (map.PerfectList.Count > 0) {
                    Helpers.Constitute<ResPro>(ref m_proList, map.PerfectList.Count, m_grid);
                    // Each index is checked against the award count; any ResPro beyond the award
                    // list is logged as an error instead of being read past the end.
                    for (int i = 0; i < m_proList.Count; i++) {
                        if (map.PerfectList.Count>i) {
                            m_proList[i].SetData(map.PerfectList[i]);
                        } else {
                            Debug.LogError("m_proList.Count:" + m_proList.Count + "PerfectList.Count:" + map.PerfectList.Count + "____ID:" + map.m_ID);
                        }
                    }
                }
                break;
            case ResType.common:
                m_btnName.text = Helpers.Language(971005);
                if (map.CommonIngotConsume > 0)
                {
                    m_cost.text = map.CommonIngotConsume.ToString();
                    if (m_lock)
                        m_lock.SetActive(false);
                    m_coinIcon.spriteName = "1icon_yuanbao";
                }
                else if (map.CommonBindIngotConsume > 0)
                {
                    m_cost.text = map.CommonBindIngotConsume.ToString();
                    if (m_lock)
                        m_lock.SetActive(true);
                    m_coinIcon.spriteName = "1icon_yuanbao";
                }
                else if (map.CommonGoldConsume > 0)
                {
                    m_cost.text = map.CommonGoldConsume.ToString();
                    if (m_lock)
                        m_lock.SetActive(false);
                    m_coinIcon.spriteName = "1icon_jingbi";
                }
                if (map.CommonList.Count > 0) {
                    Helpers.Constitute<ResPro>(ref m_proList, map.CommonList.Count, m_grid);
                    for (int i = 0; i < m_proList.Count; i++) {
                        if (map.CommonList.Count>i) {
                            m_proList[i].SetData(map.CommonList[i]);
                        } else {
                            Debug.LogError("m_proList.Count:" + m_proList.Count + "________CommonList.Count:" + map.CommonList.Count + "______id:" + map.m_ID);
                        }
                    }
                }
                break;
            default:
                break;
        }
        // Repositions the grid once after the entries change, so the new ResPro objects are laid
        // out.
        m_grid.Reposition();
	}
	
	public void OnClickBtn() {
        SingleInstance.SingleInstance<ResFindBackData>.instance.cur_map = map;
		SingleInstance.SingleInstance<ResFindBackData>.instance.isOnce = false;

        // The prices sent depend on the mode stored in ResFindBackData, which may differ from the
        // ResType last passed to SetData for this row.
        switch (SingleInstance.SingleInstance<ResFindBackData>.instance.curType) {
            case ResType.perfect:
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int,int,int>(UIEventEnum.OpenResHint,map.PerfectIngotConsume,map.PerfectBundIngotConsume,map.PerfectGoldConsume);
                break;
            case ResType.common:
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int, int, int>(UIEventEnum.OpenResHint, map.CommonIngotConsume, map.CommonBindIngotConsume, map.CommonGoldConsume);
                break;
            default:
                break;
        }
    }

}
