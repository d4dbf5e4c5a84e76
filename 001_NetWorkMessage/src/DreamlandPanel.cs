/*
 * Runs the dreamland dungeon panel: two tab buttons, a scrolling list of dungeon entries, a detail
 * area with rewards, and a go button. UIDreamland's DreamlandShow event calls Show, which restarts
 * the RefreshLeft coroutine. That coroutine reads the static UIDreamland.tab and dreamlandId and
 * resets both to 0. It then fills the list entry by entry and selects one entry by clicking it.
 * Each click comes back through DreamlandOnClick to ActivityButtonOnClick, which restyles the
 * selection and calls RefreshRight to fill the details. GotoOnClick checks VIP level and gold
 * before Goto asks the server to enter the dungeon and closes the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoNetWorkMessage;
using SingleInstance;
using UnityEngine;

    public class DreamlandPanel : MonoBehaviour
    {
        [SerializeField]
        private UILabel m_title;

        [SerializeField]
        private UIPanel m_panel;

        [SerializeField]
        private UIGrid m_gridButton;

        [SerializeField]
        private List<DreamlandButton> m_dreamlandButton;

        [SerializeField]
        private UILabel m_content;

        [SerializeField]
        private UILabel m_tips;

        [SerializeField]
        private List<Prop> m_prop;

        [SerializeField]
        private UILabel m_gotoText;

        [SerializeField]
        private UIGrid m_gridProp;

        [SerializeField]
        private SpriteArray m_spriteArray;

        [SerializeField]
        private UILabel m_tickets;

		[SerializeField]
		private UIButton m_button;

        /// <summary>
        /// The selected entry. It is drawn with its Disabled look and supplies the data for
        /// RefreshRight and Goto.
        /// </summary>
        private DreamlandButton m_current;

        [SerializeField]
        private UIButton m_btn1;

		[SerializeField]
		private UILabel m_btnText1;
		
		[SerializeField]
		private UIButton m_btn2;
		
		[SerializeField]
		private UILabel m_btnText2;
		
        [SerializeField]
        private Color m_normalColor;
		
		[SerializeField]
		private Color m_disabledColor;
		
		[SerializeField]
		private DreamlandBoss m_boss;

        private void Awake()
        {
            this.m_title.text = Helpers.Language(401150);
			this.m_tips.text = Helpers.Language(900225);
            this.m_gotoText.text = Helpers.Language(30087);

			this.m_btnText1.text = Helpers.Language(Define.ID_Dreamland_Extend_Title1);
			this.m_btnText2.text = Helpers.Language(Define.ID_Dreamland_Extend_Title2);

            // Paired with the removals in OnDestroy, so the event manager keeps no handler of a
            // destroyed panel.
            UIEventManager.instance.AddEvent(UIEventEnum.DreamlandShow, this.Show);
            UIEventManager.instance.AddEvent<DreamlandButton>(UIEventEnum.DreamlandOnClick, this.ActivityButtonOnClick);
        }

        private void OnDestroy()
        {
            UIEventManager.instance.RemoveEvent(UIEventEnum.DreamlandShow, this.Show);
            UIEventManager.instance.RemoveEvent<DreamlandButton>(UIEventEnum.DreamlandOnClick, this.ActivityButtonOnClick);
        }

        private void Show()
        {
			// StopCoroutine with a name only stops coroutines started by that name, so the start
			// also uses the string. A second Show therefore restarts the fill instead of running
			// two fills at once.
			this.StopCoroutine("RefreshLeft");
			this.StartCoroutine("RefreshLeft");
			
			// Scrolls back to the top. RefreshLeft may move it again to reveal a requested entry.
			this.m_panel.transform.localPosition = Vector3.zero;
			this.m_panel.clipOffset = Vector2.zero;
			SpringPanel sp = this.m_panel.GetComponent<SpringPanel>();
			if (sp != null)
			{
				sp.target = Vector3.zero;
			}
        }

        private IEnumerator RefreshLeft()
        {
            // The button for the current tab is disabled and the other is enabled. Tab 2 disables
            // button 2, and any other value, 0 included, disables button 1.
            switch (UIDreamland.tab)
            {
				case 2:
					this.m_btn1.isEnabled = true;
					this.m_btnText1.color = this.m_normalColor;
					
					this.m_btn2.isEnabled = false;
					this.m_btnText2.color = this.m_disabledColor;
					break;
				default:
					this.m_btn1.isEnabled = false;
					this.m_btnText1.color = this.m_disabledColor;
					
					this.m_btn2.isEnabled = true;
					this.m_btnText2.color = this.m_normalColor;
					break;
            }
			
			this.m_btn1.tweenTarget.GetComponent<UISprite>().MakePixelPerfect();
			this.m_btn2.tweenTarget.GetComponent<UISprite>().MakePixelPerfect();

            //刷新按钮列表数据
            List<DreamlandDef> datas = new List<DreamlandDef>();
            // Tab 2 lists definitions with m_tab 2. Every other value lists those with m_tab 1.
            switch (UIDreamland.tab)
            {
				case 2:
					foreach (var data in DreamlandDefManager.instance.data.Values)
					{
						if (data.m_tab == 2)
						{
							datas.Add(data);
						}
					}
					break;
				default:
					foreach (var data in DreamlandDefManager.instance.data.Values)
					{
						if (data.m_tab == 1)
						{
							datas.Add(data);
						}
					}
					break;
            }
            // Reset so that a later Show without a new command opens the first tab.
            UIDreamland.tab = 0;

            // Helpers.Constitute is given the list and the entry count, then every button is
            // hidden. A button is shown again only by the Init call below.
            Helpers.Constitute(ref this.m_dreamlandButton, datas.Count);
            foreach (DreamlandButton button in this.m_dreamlandButton)
            {
                button.UnInit();
            }

            //根据传参打开一个副本
            int last = UIDreamland.dreamlandId;
            // The requested map id is used for this one fill only.
            UIDreamland.dreamlandId = 0;

            for (int i = 0; i < this.m_dreamlandButton.Count; i++)
            {
                // Entries above the server level limit stay hidden and cannot be auto-selected.
                if (datas[i].m_minlevel > SingleInstance<Helpers>.instance.curServerLvLimit)
                {
                    continue;
                }
                if (i < datas.Count)
                {
                    this.m_dreamlandButton[i].Init(datas[i]);
                }

                

                if (last > 0)
                {
                   
                    if (datas[i].m_mapid == last)
                    {
                        // Clearing m_current makes ActivityButtonOnClick skip restoring the
                        // earlier selection, since Init has just reset every shown button.
                        this.m_current = null;
                        this.m_dreamlandButton[i].ButtonOnClick();
						
						// Scrolls so the bottom edge of the selected row is in view. With
						// cellHeight 80, i 5 and a view height of 300, offsetY is 480 - 300 = 180.
						// A row that is already visible gives a negative value, which is clamped
						// to 0.
						float offsetY = (this.m_gridButton.cellHeight * (i + 1)) - this.m_panel.GetViewSize().y;
						offsetY = offsetY > 0 ? offsetY : 0;
						this.m_panel.transform.localPosition = Vector3.up * offsetY;
						// Position and clip offset move by opposite amounts, so the content shifts
						// while the clip region follows. The spring target is set to the same spot
						// so the spring does not pull the panel back.
						this.m_panel.clipOffset = Vector3.down * offsetY;
						SpringPanel sp = this.m_panel.GetComponent<SpringPanel>();
						if (sp != null)
						{
							sp.target = Vector3.up * offsetY;
						}
                    }
                }
                else if (i == 0)
                {
                    this.m_current = null;
                    this.m_dreamlandButton[0].ButtonOnClick();
                }

                this.m_gridButton.Reposition();

                // Buttons appear one after another, 0.05 seconds apart, and the grid is
                // repositioned after each.
                yield return new WaitForSeconds(0.05f);
            }
        }

        private void RefreshRight()
        {
            if (this.m_current != null && this.m_current.data != null)
            {
                // Text tables write line breaks as the literal "/n", which is turned into a real
                // newline here.
                this.m_content.text = Helpers.Language(this.m_current.data.m_info).Replace("/n", "\n");
				
				//添加道具
				string[] propItems = this.m_current.data.m_items.Split(',',';');
				List<PropData> propDatas = new List<PropData>();
				for (int i = 0; i < propItems.Length; i++)
				{
					propDatas.Add(new PropData(int.Parse(propItems[i]), 1));
				}
				
				// Slots beyond the item count are cleared with Reset instead of keeping earlier
				// rewards.
				Helpers.Constitute(ref this.m_prop, propDatas.Count, false);
				for (int i = 0; i < this.m_prop.Count; i++)
				{
					if (i < propDatas.Count)
					{
						this.m_prop[i].Set(propDatas[i]);
					}
					else
					{
						this.m_prop[i].Reset();
					}
				}
                this.m_gridProp.Reposition();
				
				this.m_tickets.text = string.Format(Helpers.Language(Define.ID_Dreamland_Ticket_Numver), UIHelper.SetStrColor(20000205, 1));

				// Tab 1 hides the boss section and tab 2 shows it. Any other tab value leaves it
				// as it was.
				switch (this.m_current.data.m_tab)
				{
					case 1:
						this.m_boss.Hide();
						break;
					case 2:
						this.m_boss.Show(this.m_current.data);
						break;
				}
            }
        }

        private void ActivityButtonOnClick(DreamlandButton button)
        {
            // The previous selection goes back to Normal and the new one becomes Disabled, so only
            // the clicked entry keeps the selected look.
            if (this.m_current != null)
            {
                this.m_current.Normal();
            }
            this.m_current = button;
            this.m_current.Disabled();

            this.RefreshRight();
        }

        #region GameObjectOnClick
        public void GotoOnClick()
        {
            if (this.m_current != null && this.m_current.data != null)
            {
                // Below the entry's VIP level, a hint showing m_gold and m_vip comes first. At or
                // above that level, Goto runs directly.
                if (this.m_current.data.m_vip > Helpers.playerData.m_info.VipLevel)
                {
                    // With too little gold, m_jumpUI decides between a plain notice and a
                    // two-button hint. The hint's confirm closes this panel, opens recharge and
                    // stores the map id in UIDreamland.dreamlandId, so reopening the panel
                    // reselects this entry.
                    if (this.m_current.data.m_gold > Helpers.playerData.m_gold)
                    {
                        if (Helpers.globalVariable.m_jumpUI != 1)
                        {
                            UIHelper.ShowNoGoldNotJump(false, string.Format(Helpers.Language(100048), this.m_current.data.m_gold, this.m_current.data.m_vip));
                        }
                        else
                        {
                            string str = string.Format(Helpers.Language(100048), this.m_current.data.m_gold, this.m_current.data.m_vip);
                            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.HintType2, str, Helpers.Language(70002), delegate
                            {
                                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                            }, Helpers.Language(70339), delegate
                            {
                                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                                SingleInstance<UIManager>.instance.CloseUI<UIDreamland>(PanelShowStyle.CenterScaleBigNomal);
                                SingleInstance<Helpers>.instance.OpenRecharge(typeof(UIDreamland).ToString());
                                UIDreamland.dreamlandId = this.m_current.data.m_mapid;
                            });
                        }
                    }
                    else
                    {
                        // With enough gold, the player confirms and Goto sends the enter request.
                        string str = string.Format(Helpers.Language(100049), this.m_current.data.m_gold, this.m_current.data.m_vip);
                        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.HintType2, str, Helpers.Language(70002), delegate
                        {
                            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                        }, Helpers.Language(70001), delegate
                        {
                            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                            this.Goto();
                        });
                    }
                }
                else
                {
                    this.Goto();
                }
            }
        }

        private void Goto()
        {
            //进入副本的相关数据
            c2gs_pre_enter_copy_map pre_enter_copy_map_data = new c2gs_pre_enter_copy_map();
            // m_copyid names the dungeon for the server. RefreshLeft matches m_mapid instead when
            // it reselects an entry.
            pre_enter_copy_map_data.copy_id = m_current.data.m_copyid; //设置副本ID
            pre_enter_copy_map_data.enter_type = 5; //设置地图类型为远征（异界）
            SingleInstance<MapServer>.instance.Send(pre_enter_copy_map_data, GameCode.cmd_c2gs_pre_enter_copy_map); //向服务器发送消息



            // The panel closes right after sending, without waiting for the server's reply.
            this.ExitOnClick();
        }

		public void ExitOnClick()
		{
			SingleInstance<UIManager>.instance.Close<UIDreamland>(PanelShowStyle.CenterScaleBigNomal);
		}
		

		public void Btn1OnClick()
		{
			// Sets the tab and reruns the fill. RefreshLeft resets dreamlandId to 0 after each
			// fill, so normally the first entry of the tab gets selected.
			UIDreamland.tab = 1;
			this.Show();
		}

		public void Btn2OnClick()
		{
			UIDreamland.tab = 2;
			this.Show();
		}

        #endregion
    }
