/*
 * Draws one dungeon entry button for the dreamland panel from a DreamlandDef and switches it
 * between a normal and a disabled look. Init stores the definition and shows the object. Normal
 * and Disabled swap the background sprite and the label's outline and gradient colors. A click
 * raises DreamlandOnClick with the button itself, so the panel can select it.
 */
using UnityEngine;

    public class DreamlandButton : MonoBehaviour
    {
        [SerializeField]
        private SpriteArray m_spriteArray;

        [SerializeField]
        private UIButton m_button;

        [SerializeField]
        private UILabel m_label;

        [SerializeField]
        private GameObject m_reminder;

        [SerializeField]
        private Color m_normalOutlineColor;

        [SerializeField]
        private Color m_normalTopColor;

        [SerializeField]
        private Color m_normalBottomColor;

        [SerializeField]
        private Color m_disabledOutlineColor;

        [SerializeField]
        private Color m_disabledTopColor;

        [SerializeField]
        private Color m_disabledBottomColor;

        public DreamlandDef data
        {
            get
            {
                return this.m_data;
            }
        }

        private DreamlandDef m_data;

        /// <summary>
        /// A null definition still activates the object but leaves the label and look unchanged.
        /// </summary>
        public void Init(DreamlandDef data)
        {
                this.m_data = data;
                if (this.m_data != null)
                {
                    this.m_label.text = Helpers.Language(m_data.m_name);

                    this.Normal();
                }

            this.gameObject.SetActive(true);
        }

        public void UnInit()
        {
            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// The panel draws the selected entry with Disabled and the others with Normal, so calling
        /// this also deselects a button.
        /// </summary>
        public void Normal()
        {
            this.m_button.enabled = true;
            // The sprite changes only when the button has a tween target. The label colors change
            // either way.
            if (this.m_button.tweenTarget != null)
            {
                this.m_button.tweenTarget.GetComponent<UISprite>().spriteName = m_spriteArray[UIDailyActivitySprite.ListButtonNormal];
            }
            this.m_label.effectColor = this.m_normalOutlineColor;
            this.m_label.gradientTop = this.m_normalTopColor;
            this.m_label.gradientBottom = this.m_normalBottomColor;
        }


        public void Disabled()
        {
            this.m_button.enabled = false;
            if (this.m_button.tweenTarget != null)
            {
                this.m_button.tweenTarget.GetComponent<UISprite>().spriteName = m_spriteArray[UIDailyActivitySprite.ListButtonDisabled];
            }
            this.m_label.effectColor = this.m_disabledOutlineColor;
            this.m_label.gradientTop = this.m_disabledTopColor;
            this.m_label.gradientBottom = this.m_disabledBottomColor;
        }

        /// <summary>
        /// DreamlandPanel subscribes ActivityButtonOnClick to this event, so clicking here selects
        /// this button in the panel.
        /// </summary>
        public void ButtonOnClick()
        {
            UIEventManager.instance.OnEvent<DreamlandButton>(UIEventEnum.DreamlandOnClick, this);
        }
    }
