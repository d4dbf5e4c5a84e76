/*
 * Caches the server's dreamland boss states and asks the player to confirm using a ticket item.
 * BossInfoInit replaces the whole cache from a full snapshot message. BossInfoUpdate inserts or
 * overwrites one entry, and GetBossInfo reads an entry by monster id. UseDreamVoucher builds a
 * two-button hint from a time value and Count. On confirm it sends a request to use one item, but
 * only when Count is not negative and the item is in the package.
 */
using System;
using System.Collections.Generic;
using ProtoNetWorkMessage;
using SingleInstance;
using UnityEngine;

    public class DreamlandManager : SingleInstance<DreamlandManager>
    {
        /// <summary>
        /// Keyed by monster_data_id, holding one boss_info per monster.
        /// </summary>
        private Dictionary<int,boss_info> m_bossData;//dic<monster_data_id,boss_info>
        public float Time { get { return time; } set { time = value; } }
        private float time;
        public int Count { get { return count; } set { count = value; } }
        private int count;

        public DreamlandManager()
        {
            this.m_bossData=new Dictionary<int,boss_info>();
        }

        public boss_info GetBossInfo(int bossId)
        {
            // Returns null for an unknown id instead of throwing.
            return (m_bossData.ContainsKey(bossId)) ? m_bossData[bossId] : null;
        }

        public void BossInfoInit(gs2c_all_dreamland_boss_info msg)
        {
            if (m_bossData != null)
            {
                // A snapshot replaces everything, so old entries vanish even when the new message
                // leaves them out.
                m_bossData.Clear();
            }
            for (int i = 0; i < msg.boss_infos.Count; i++)
            {
                // Dictionary.Add throws if one message repeats a monster_data_id.
                m_bossData.Add(msg.boss_infos[i].monster_data_id, msg.boss_infos[i]);
            }
        }

        public void BossInfoUpdate(gs2c_dreamland_boss_info_update msg)
        {
            // Works as an upsert: a boss not seen before is added.
            if (m_bossData.ContainsKey(msg.boss_info.monster_data_id))
            {
                m_bossData[msg.boss_info.monster_data_id] = msg.boss_info;
            }
            else
            {
                m_bossData.Add(msg.boss_info.monster_data_id, msg.boss_info);
            }
        }

        public void UseDreamVoucher(float time)
        {
            // The item is looked up once, when the hint opens, and the confirm handler uses this
            // captured result.
            Item item =GameGlobalData.instance.playerData.m_items.GetPackageItemByConID(20000205);

            // The float is cast to int before the division, so 150.7 gives 150 / 60 = 2 whole
            // minutes.
            string time1 = string.Format( SingleInstance<LanguageManager>.instance.GetValueById(990601), (int)time/60);
            string DreamTicket = string.Format(SingleInstance<LanguageManager>.instance.GetValueById(990602),Count);
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.HintType2, time1 + "\n" + DreamTicket + "\n" + "\n" + SingleInstance<LanguageManager>.instance.GetValueById(990603), SingleInstance<LanguageManager>.instance.GetValueById(70002), delegate
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            }, SingleInstance<LanguageManager>.instance.GetValueById(70001), delegate
            {
                // A negative Count replaces the hint with a one-button message and sends nothing.
                if (this.Count < 0)
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.HintType1, SingleInstance<Helpers>.instance.GetLanguageString(990604), SingleInstance<Helpers>.instance.GetLanguageString(70001), delegate
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    });
                }
                else
                {
                    // If the item is not in the package, another one-button message is shown
                    // instead.
                    if (item == null)
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.HintType1, SingleInstance<Helpers>.instance.GetLanguageString(990605), SingleInstance<Helpers>.instance.GetLanguageString(70001), delegate
                        {
                            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                        });
                    }
                    else
                    {
                        c2gs_use_item cmsg = new c2gs_use_item();
                        // The request names the item by its package slot and uses one unit.
                        cmsg.index = item.PackagePos;
                        cmsg.num = 1;
                        SingleInstance<MapServer>.instance.Send(cmsg, GameCode.cmd_c2gs_use_item);
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    }
                }
            });
        }

    }
