/*
 * Outer panel of the treasure-hunt UI. On Start it renames its GameObject and loads its resource,
 * and both a successful load and every later Show raise TreasueHunt_Show with
 * Treasure_UIType.Treasure, so listeners switch to the treasure page. The overrides request a
 * shield and the property panel.
 */
using Events;
using SingleInstance;
using UnityEngine;


    public class UITreasureHunt : UIPanelBase<UIPanelControl, UIDataInfoBase>
    {
        private const string Name = "UITreasureHunt";
        void Start()
        {
            name = Name;
            InitResource(Name, Init);
        }


        private bool m_init;
        /// <summary>
        /// Receives the load result; false leaves m_init unset and raises nothing.
        /// </summary>
        void Init(bool b)
        {
            if (b)
            {
                m_init = true;
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.TreasueHunt_Show, Treasure_UIType.Treasure);
            }
        }
        /// <summary>
        /// 显示
        /// </summary>
        public override void Show()
        {
            base.Show();
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.TreasueHunt_Show, Treasure_UIType.Treasure);
        }

        /// <summary>
        /// 隐藏    
        /// </summary>
        public override void Hide()
        {
            base.Hide();

        }

        /// <summary>
        /// 遮罩
        /// </summary>
        public override bool IsShield()
        {
            return true;
        }

        /// <summary>
        /// 属性面板
        /// </summary>
        public override bool NeedProperty()
        {
            return true;
        }
    }
