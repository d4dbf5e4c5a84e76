/*
 * Describes one gem socket. The constructor copies the socket fields, then fills in the icon,
 * description, level text and career-specific combat power from the item and stone definitions,
 * using empty text or 0 when a definition is missing. IsCanHoleStoneUp reads the bag's gem items
 * on each access. It reports whether one of them can be inlaid into an empty socket or can level
 * up the gem already set. The check weighs stone definitions, the player's level, bound coin and
 * the gem inlay level from global definition 1.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public struct Stone_Item_Info
{
    public int hole_id;
    public int type;   //0:全部; 1:红;2:蓝;3:黄

	public int strone_data_id;   //宝石ID，不存在为0

    public int bind;                //包绑定状态

    public string desc;                //包描述

    public string icon;                //包图片

    public string lv;

    public int exp;

    public int fighting;// 战力

    public Stone_Item_Info(int _hole_id, int _type, int _strone_data_id, int _bind, int _exp)
    {
        hole_id = _hole_id;
        type = _type;
        strone_data_id = _strone_data_id;
        bind = _bind;
        exp = _exp;
        ItemDef itemDef = ItemDefManager.instance.GetDataByID(strone_data_id);
        if (itemDef != null)
        {
            this.icon = itemDef.m_bagicon;
        }
        else
        {
            icon = string.Empty;
        }

        StoneDef def = StoneDefManager.instance.GetDataByID(strone_data_id);
        if (def != null)
        {
            desc = def.m_desc;
            lv = def.m_level.ToString();
            // Careers 1, 2 and 3 each read their own fighting field. Any other career logs an
            // error and uses 0.
            switch (GameGlobalData.instance.playerData.m_info.m_career)
            {
                case 1:
                    fighting = def.m_fighting_zs;
                    break;
                case 2:
                    fighting = def.m_fighting_fs;
                    break;
                case 3:
                    fighting = def.m_fighting_ds;
                    break;
                default:
                    fighting = 0;
                    Debug.LogError("此职业不存在，处理职业了这里要处理");
                    break;
            }        
        }
        else
        {
            desc = string.Empty;
            lv = string.Empty;
            fighting = 0;
        }    
    }

    public bool IsCanHoleStoneUp// 该槽是否可以进行升级或镶嵌
    {
        get
        {
            // A fresh list is built on each access. Clearing it later affects only this local
            // copy.
            List<Item> items = GameGlobalData.instance.playerData.m_items.GetPackageTypeItem(ITEM_TYPE.GEM_ITEM);

            // Empty socket: true as soon as a bag gem's detailtype equals the socket type exactly,
            // its role level is at most the player's level, and its gem level is at most the inlay
            // level.
            if(strone_data_id <= 0)
            {
                int i = 0;
                for (i = 0; i < items.Count; i++)
                {
                    if (items[i].detailtype == type)
                    {
                        StoneDef newDef = StoneDefManager.instance.GetDataByID(items[i].ItemID);
                        if (Helpers.level >= newDef.m_role_level && newDef.m_level <= GlobalVariableDefManager.instance.GetDataByID(1).m_gemInlayLevel)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            else
            {
                // Filled socket: a socketed gem with no stone definition cannot be upgraded.
                StoneDef def = StoneDefManager.instance.GetDataByID(strone_data_id);

                if(def == null)
                {
                    return false;
                }
                int i = 0;
                for (i = 0; i < items.Count; i++)
                {
                    // Only bag gems of the same type as the socketed gem, with a compose coin cost
                    // within the player's bound coin, are tried.
                    if (items[i].detailtype == def.m_type)
                    {
                        StoneDef newDef = StoneDefManager.instance.GetDataByID(items[i].ItemID);
                        if (newDef != null && newDef.m_compose_coin <= Helpers.playerData.m_bindCoin)
                        {
                            // A socketed gem already at the inlay level skips this bag gem, and
                            // the scan moves on.
                            if (def.m_level < GlobalVariableDefManager.instance.GetDataByID(1).m_gemInlayLevel)
                            {
                                // The socket's experience plus one bag gem's experience is
                                // checked. For example, 40 + 30 = 70 below an up-level value of
                                // 100 stays within the current level. It is true if the player
                                // meets this gem's role level. Otherwise the break ends the whole
                                // scan, which then returns false.
                                int tmpExp = exp + newDef.m_everylevel_exp;
                                if (tmpExp < def.m_uplevel_exp)
                                {
                                    if (Helpers.level < def.m_role_level)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        items.Clear();
                                        items = null;
                                        return true;
                                    }
                                }
                                else
                                {
                                    // The experience reaches the next level. The code keeps the
                                    // stone definitions of the same type, in level order, and
                                    // finds the first one whose up-level value is above the new
                                    // total, which is the level the gem would reach. For example,
                                    // a total of 150 against 100 and 200 stops at the 200 one.
                                    if (StoneDefManager.instance.data != null)
                                    {
                                        List<StoneDef> stoneDefs = StoneDefManager.instance.data.Values.ToList();
                                        int k;
                                        for (k = 0; k < stoneDefs.Count; k++)
                                        {

                                            if (stoneDefs[k] == null)
                                            {
                                                // Decrementing k after RemoveAt keeps the next
                                                // element from being skipped.
                                                stoneDefs.RemoveAt(k);
                                                k--;
                                                continue;
                                            }
                                            if (stoneDefs[k].m_type != def.m_type)
                                            {
                                                if (stoneDefs.Contains(stoneDefs[k]))
                                                {
                                                    stoneDefs.RemoveAt(k);
                                                    k--;
                                                }
                                                continue;
                                            }

                                        }
                                        List<StoneDef> stoneOrderbyDefs = stoneDefs.OrderBy(p => p.m_level).ToList();
                                       
                                        foreach (var item in stoneOrderbyDefs)
                                        {
                                            if (tmpExp >= item.m_uplevel_exp)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                if (Helpers.level < item.m_role_level)
                                                {
                                                    
                                                    // This break leaves only the definition loop, so the
                                                    // remaining bag gems are still tried.
                                                    break;
                                                }
                                                else
                                                {
                                                    items.Clear();
                                                    items = null;
                                                    return true;
                                                }
                        
                                            }

                                        }

                                    }
                                    else
                                    {
                                        // With no stone data, an error is logged and the scan
                                        // continues with the next bag gem.
                                        Debug.LogError("策划你对宝石做了啥？所有宝石没有数据。。。");
                                    }
                                }


                            }
                            
                          
                        }
                    }
                }
                // It returns false when no bag gem qualified.
                items.Clear();
                items = null;
                return false;
            }
           
        }
    }

}
