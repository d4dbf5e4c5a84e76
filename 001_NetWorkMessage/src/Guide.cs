/*
 * Runs a step-by-step tutorial overlay that masks the screen, points at one control, and waits for
 * the player to use it. The TriggerNextGuide event calls ShowGuide. Steps 1 and 2 are built at
 * once, and most others start WaitTrans, which polls each frame for the step's Pos path. When the
 * control appears, CloneTrans hooks it, and SetBlackBox, SetFinger, SetBox and SetDesc lay out the
 * highlight around it. A click (drag end on step 3, the GuideSkillSlot event on step 15) reaches
 * OnPress or OnPressTrue, which undo the hooks, ResetState and tell UGuideData to end this step
 * and trigger the next. TriggerTrans and SkillSlots hold the hooked controls between these calls,
 * and Update keeps the overlay and target on the "Guide" layer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityCommon;
using UICommon;

/// <summary>
/// Serialized fields are the overlay's own pieces, assigned in the scene; SetBox moves several of
/// them under the target control for a step, and ResetState returns them here.
/// </summary>
public class Guide : MonoBehaviour
{
    // 黑色盒子
    [SerializeField]
    protected GameObject BlackBox;

    // 出生点
    [SerializeField]
    protected GameObject Birth;

    // 手指
    [SerializeField]
    protected GameObject Finger;

    // 方形盒子
    [SerializeField]
    protected UISprite SquareBox;

    // 圆形盒子
    [SerializeField]
    protected UISprite RoundBox;

    // 箭井盒子
    [SerializeField]
    protected UISprite ArrowsBox;

    /// <summary>
    /// Hint text beside the arrow; SetBox chooses its side and pivot, and SetDesc fills it and
    /// sizes mLabelSprite from it.
    /// </summary>
    [SerializeField]
    protected UILabel DescLabel;

    /// <summary>
    /// Hidden at the start of every step in ShowGuide.
    /// </summary>
    [SerializeField]
    protected UISprite MoveGuide;

    /// <summary>
    /// Background behind DescLabel; SetDesc sizes it from the label and copies the label's pivot.
    /// </summary>
    [SerializeField]
    protected UISprite mLabelSprite;

    /// <summary>
    /// Pending task that restores the music volume; kept so that a new request or OnDestroy can
    /// cancel it.
    /// </summary>
    private TimeTask m_musicTime;

    /// <summary>
    /// Panel shown only on step 2 when Pay_Count is non-zero; UseBtn closes it and moves the guide
    /// on.
    /// </summary>
    [SerializeField]
    protected GameObject NewGoods;
    [SerializeField]
    protected UILabel GoodsLabel;
    [SerializeField]
    protected UISprite GoodsIcon;
    [SerializeField]
    protected GameObject UseBtn;
    /// <summary>
    /// Receives the formatted step-2 text built in ShowGuide.
    /// </summary>
    [SerializeField]
    protected UILabel Neicefanli;

    // 偏移SquareBox
    private float FingerXValue = 45;
    private float FingerYValue = 68;
    /// <summary>
    /// Control the current step points at; set in step 1 or by CheakPos in WaitTrans, hooked in
    /// CloneTrans, and cleared by OnPress, OnPressTrue or OverGuide. Non-null means a target is
    /// still hooked.
    /// </summary>
    private Transform TriggerTrans;

    private Item UseItem;

    //技能栏
    private Transform SkillSlots;
    /// <summary>
    /// Paths are relative to the UI root as CheakPos resolves them; SkillSlotsPath is used on step
    /// 15, and the others are compared with the step's Pos in WaitTrans to open the panel that
    /// holds the target first.
    /// </summary>
    string SkillSlotsPath = "Anchor(Center)/UISkill/UISkill(Clone)/SkillSlots/Slots";
    string MissionPath = "Anchor(Left)/Mission_Party/MissionInterFace/Scroll List/List/Button";
    //右上
    string TopRightButtonPath = "TopRightButtons";
    string HpMpPath = "Anchor(Bottom)/HpMp/back";
    string AutoFightPath = "Anchor(Right)/RightButtons/GJ(Button)";
    string MapSet = "Anchor(TopRight)/Map/kuang/Set";

    /// <summary>
    /// Screen aspect divided by 16:9, computed once in Start and tested in WaitTrans.
    /// </summary>
    private float scaleheight;
    private ChangeScale m_cs;

    /// <summary>
    /// The three subscriptions here are removed one for one in OnDestroy, so the handlers do not
    /// outlive the overlay.
    /// </summary>
    private void Awake()
    {
        UIEventManager.instance.AddEvent(UIEventEnum.TriggerNextGuide, ShowGuide);
        UIEventManager.instance.AddEvent(UIEventEnum.OverGuide, OverGuide);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.PlayBackgroundMusic, PlayBackgroundMusic);
    }
    private void Start()
    {
        // 设置按钮
        UIEventListener.Get(UseBtn).onClick = UseBtnCallBack;
        UIEventListener.Get(BlackBox).onClick = BlackCallBack;


        // 看不见
        transform.localPosition = new Vector3(0, 0, -1000);

        #region 缩放问题
        //缩放比例
        float v = 16.0f / 9.0f;
        // Worked values: 1920x1080 gives 1.778 / 1.778 = 1.0; 2340x1080 gives about 2.167 / 1.778
        // ≈ 1.22; 1024x768 gives 1.333 / 1.778 = 0.75.
        float huawei = (float)((float)Screen.width / (float)Screen.height);
        scaleheight = huawei / v;
        BlackBox.AddComponent<ChangeScale>().bChangeScale = true;
        #endregion
    }
    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.TriggerNextGuide, ShowGuide);
        UIEventManager.instance.RemoveEvent(UIEventEnum.OverGuide, OverGuide);
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.PlayBackgroundMusic, PlayBackgroundMusic);

        // Cancels a pending volume restore so it cannot fire after the overlay is gone.
        if (m_musicTime != null)
        {
            UnityCommon.SingleInstance.SingleInstance<TimeTaskManager>.instance.RemoveTask(m_musicTime);
        }
    }
    /// <summary>
    /// Walks every child, inactive ones included, each frame so that pieces added or re-enabled
    /// later also land on the "Guide" layer.
    /// </summary>
    private void Update()
    {
        foreach (Transform item in gameObject.GetComponentsInChildren<Transform>(true))
        {
            item.gameObject.layer = LayerMask.NameToLayer("Guide");
        }

        // The target only has its layer reset when it has drifted off "Guide", so a control that
        // its own UI moves back is pulled into view again.
        if (TriggerTrans != null && TriggerTrans.gameObject != null && TriggerTrans.gameObject.layer != LayerMask.NameToLayer("Guide"))
        {
            TriggerTrans.gameObject.SetLayer(LayerMask.NameToLayer("Guide"));
        }

        // 物品提示
        if (SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>() != null && SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>().gameObject.activeSelf)
        {
            SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>().gameObject.SetLayer(LayerMask.NameToLayer("Guide"));
        }
    }
    // 显示盒子，手指
    void ShowGuide()
    {

        // Every piece is hidden first so nothing from the previous step shows while the new target
        // is still being looked for.
        SquareBox.gameObject.SetActive(false);
        RoundBox.gameObject.SetActive(false);
        Finger.SetActive(false);

        SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.androidControl.Begin();
        Birth.SetActive(false);
        // 移动引导关闭
        MoveGuide.gameObject.SetActive(false);
        NewGoods.SetActive(false);

        // 第一步
        if (UGuideData.instance.CurrentIndex.Equals(1))
        {
            // Steps 1 and 2 set music to 0.5 and effects to 1 and store them in LocallySaveFile;
            // PlayMusic later re-applies the stored music volume.
            LocallySaveFile.instance.soundVolume = 0.5f;
            AudioPlayHelper.SetMusicVol(LocallySaveFile.instance.soundVolume);
            LocallySaveFile.instance.sfxVolume = 1f;
            AudioPlayHelper.SetSFXVol(LocallySaveFile.instance.sfxVolume);

            // 出生点
            Birth.SetActive(true);
            // Step 1's target is the BeginBtn child of Birth, hooked directly here, so it skips
            // WaitTrans and CloneTrans.
            TriggerTrans = Birth.transform.FindChild("BeginBtn").transform;
            UIEventListener.Get(TriggerTrans.gameObject).onClick += OnPress;
            // 遮罩
            SetBlackBox(UGuideData.instance.CurrentGuideGroup.Alpha);
            // 手指
            SetFinger(UGuideData.instance.CurrentGuideGroup.OffsetX, UGuideData.instance.CurrentGuideGroup.OffsetY);
            // 方框
            SetBox(UGuideData.instance.CurrentGuideGroup.BoxType, UGuideData.instance.CurrentGuideGroup.BoxWidth, UGuideData.instance.CurrentGuideGroup.BoxHight);

            // 设置文字
            SetDesc(UGuideData.instance.CurrentGuideGroup.Desc);
        }
        else if (UGuideData.instance.CurrentIndex.Equals(2))
        {
            LocallySaveFile.instance.soundVolume = 0.5f;
            AudioPlayHelper.SetMusicVol(LocallySaveFile.instance.soundVolume);
            LocallySaveFile.instance.sfxVolume = 1f;
            AudioPlayHelper.SetSFXVol(LocallySaveFile.instance.sfxVolume);

            // With no Pay_Count there is nothing to show on step 2, so the guide advances at once.
            if (UGuideData.instance.Pay_Count.Equals(0))
            {
                UGuideData.instance.TriggerGuide();
            }
            else
            {
                NewGoods.SetActive(true);
                // The text's literal "/n" is turned into real line breaks before formatting.
                string text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(80000100).Replace("/n", "\n");

                // Arguments are Pay_Count, Pay_Count × 10, Rebate_Count and again Pay_Count × 10;
                // for Pay_Count 5 both scaled values are 50.
                Neicefanli.text = string.Format(text, UGuideData.instance.Pay_Count, UGuideData.instance.Pay_Count * 10, UGuideData.instance.Rebate_Count, UGuideData.instance.Pay_Count * 10);
                // 遮罩
                SetBlackBox(UGuideData.instance.CurrentGuideGroup.Alpha);
                // 手指
                SetFinger(UGuideData.instance.CurrentGuideGroup.OffsetX, UGuideData.instance.CurrentGuideGroup.OffsetY);
                // 方框
                SetBox(UGuideData.instance.CurrentGuideGroup.BoxType, UGuideData.instance.CurrentGuideGroup.BoxWidth, UGuideData.instance.CurrentGuideGroup.BoxHight);

                // 设置文字
                SetDesc(UGuideData.instance.CurrentGuideGroup.Desc);
            }
        }
        else if (!UGuideData.instance.CurrentIndex.Equals(8))
        {
            // Every step other than 1, 2 and 8 with an empty Pos leaves all pieces hidden; step 8
            // never starts a search here.
            if (UGuideData.instance.CurrentGuideGroup.Pos != string.Empty)
            {
                StartCoroutine(WaitTrans(UGuideData.instance.CurrentGuideGroup.Pos));
            }
        }
    }
    // 【方框设置】参数(方框类型,方框高宽)
    void SetBox(int type, int width, int hight)
    {
        // 重置区域
        SquareBox.gameObject.SetActive(false);
        RoundBox.gameObject.SetActive(false);
        DescLabel.gameObject.SetActive(false);


        // 方框标记
        UISprite SelectBox = null;

        if (type.Equals(1))
        {
            SelectBox = SquareBox;
        }
        else if (type.Equals(2))
        {
            SelectBox = RoundBox;
        }

        if (SelectBox != null)
        {
            // 父物体
            string guidePath = UGuideData.instance.CurrentGuideGroup.Pos;
            // The step's Pos is looked up under "Camera/Anchor/Panel/"; if it is not found, the
            // pieces keep their current parent but are still sized and placed.
            Transform trans = SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.m_UIRoot.transform.Find("Camera/Anchor/Panel/" + guidePath);

            if (trans != null)
            {
                SelectBox.transform.SetParent(trans.transform);
                SelectBox.transform.localPosition = Vector3.zero;
                SelectBox.transform.localScale = Vector3.one;

                ArrowsBox.transform.SetParent(trans.transform);
                ArrowsBox.transform.localPosition = Vector3.zero;
                ArrowsBox.transform.localScale = Vector3.one;

                DescLabel.transform.SetParent(trans.transform);
                DescLabel.transform.localPosition = Vector3.zero;
                DescLabel.transform.localScale = Vector3.one;

                Finger.transform.SetParent(trans.transform);
                Finger.transform.localPosition = new Vector3(0, 0, 0);
                Finger.transform.localScale = Vector3.one;

                // Drops a finger tween left from an earlier step so it does not keep moving the
                // finger.
                if (Finger.GetComponent<TweenPosition>())
                {
                    Destroy(Finger.GetComponent<TweenPosition>());
                }
            }

            SelectBox.width = width;
            SelectBox.height = hight;

            // Direction 2 mirrors the arrow around Y and puts it on the box's right edge with the
            // label further right; other directions put both on the left. With the box at x 0 and
            // width 200, the arrow sits at +100 or -100, and the label one arrow width beyond. The
            // width division is integer, so width 201 also gives 100.
            if (UGuideData.instance.CurrentGuideGroup.direction == 2)
            {
                ArrowsBox.transform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
                ArrowsBox.pivot = UIWidget.Pivot.Right;
                ArrowsBox.transform.localPosition = new Vector3(SelectBox.transform.localPosition.x + SelectBox.width / 2, 0f, 0f);

                DescLabel.pivot = UIWidget.Pivot.Left;
                DescLabel.transform.localPosition = ArrowsBox.transform.localPosition + new Vector3(ArrowsBox.width, 0f, 0f);
                // The label stays hidden until the delayed callback below, so it is not seen in a
                // half-laid-out place.
                DescLabel.gameObject.SetActive(false);
            }
            else
            {
                ArrowsBox.transform.localRotation = Quaternion.Euler(Vector3.zero);
                ArrowsBox.pivot = UIWidget.Pivot.Right;
                ArrowsBox.transform.localPosition = new Vector3(SelectBox.transform.localPosition.x - SelectBox.width / 2, 0f, 0f);

                DescLabel.pivot = UIWidget.Pivot.Right;
                DescLabel.transform.localPosition = ArrowsBox.transform.localPosition + new Vector3(-ArrowsBox.width, 0f, 0f);
                DescLabel.gameObject.SetActive(false);
            }



            SelectBox.gameObject.SetActive(true);
            // Only x is kept; the arrow is pinned to the target's vertical centre.
            ArrowsBox.transform.localPosition = new Vector3(ArrowsBox.transform.localPosition.x, 0, 0);


            // Special 1 sweeps the finger from 0 to 150 on x and back, looping every 1.2 seconds.
            if (UGuideData.instance.CurrentGuideGroup.Special == 1)
            {
                // 手指移动动画
                TweenPosition tweenPosition = Finger.AddComponent<TweenPosition>();
                tweenPosition.from = Vector3.zero;
                tweenPosition.to = new Vector3(150f, 0);
                // 来回移动位置
                tweenPosition.duration = 1.2f;
                tweenPosition.style = UITweener.Style.Loop;
            }

            // The step index is captured so the delayed callback can tell that the guide has
            // already moved on.
            var stepIndex = UGuideData.instance.CurrentIndex;
            // After 0.2 seconds the arrow is nudged to y 1 and the label is shown.
            new Timer(0.2f, () =>
            {
                // Skips the layout when the overlay is gone or the step has already ended.
                if (!this || !DescLabel || !UGuideData.instance.CurrentIndex.Equals(stepIndex))
                {
                    return;
                }

                if (ArrowsBox)
                {
                    ArrowsBox.transform.localPosition = new Vector3(ArrowsBox.transform.localPosition.x, 1, 0);
                }

                if (UGuideData.instance.CurrentGuideGroup.Special == 2)
                {
                    // For Special 2 the label goes back under the overlay root; SetParent keeps
                    // its world position by default, so it stays where it was drawn but stops
                    // following the target.
                    DescLabel.transform.SetParent(gameObject.transform);
                    DescLabel.transform.localScale = Vector3.one;
                }



                DescLabel.gameObject.SetActive(true);
            });

        }

    }
    // 【手指设置】参数(偏移X,偏移Y)
    void SetFinger(float offSetX, float offSetY)
    {
        Finger.SetActive(true);
    }
    // 【黑色遮罩】参数(类型)
    void SetBlackBox(int type)
    {
        BlackBox.transform.localPosition = Vector3.zero;
        BlackBox.transform.localScale = Vector3.one;

        // 不透明度，50%
        if (type.Equals(0))
        {
            BlackBox.GetComponent<UISprite>().color = new Color(1, 1, 1, 0.5f);
        }
        // 不透明度，10%
        else if (type.Equals(1))
        {
            BlackBox.GetComponent<UISprite>().color = new Color(1, 1, 1, 0.1f);
        }
    }

    void BlackCallBack(GameObject go)
    { }

    // 设置方框文字描述
    void SetDesc(int Desc)
    {
        // 设置文字
        if (Desc.Equals(0))
        {
            DescLabel.text = string.Empty;
        }
        else
        {
            DescLabel.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(Desc);
        }
        // The background is 30 wider and three times taller than the text; a 120x24 label gives
        // 150x72.
        mLabelSprite.width = DescLabel.width + 30;
        mLabelSprite.height = DescLabel.height * 3;

        mLabelSprite.pivot = DescLabel.pivot;

        // 设置偏移位置
        mLabelSprite.transform.localPosition = (mLabelSprite.pivot != UIWidget.Pivot.Left) ? (Vector3.zero) + new Vector3(15, 0, 0) : (Vector3.zero) - new Vector3(15, 0, 0);

    }

    //复制一份引导区域，添加入参与交互引导时提示正确的处理区域
    void CloneTrans()
    {

        TriggerTrans.gameObject.SetLayer(LayerMask.NameToLayer("Guide"));

        if (!UGuideData.instance.CurrentIndex.Equals(3) && !UGuideData.instance.CurrentIndex.Equals(15))
        {
            UIEventListener.Get(TriggerTrans.gameObject).onClick += OnPress;
        }
        if (UGuideData.instance.CurrentIndex.Equals(3))
        {
            UIEventListener.Get(TriggerTrans.gameObject).onDragEnd += OnPress;
        }
        if (UGuideData.instance.CurrentIndex.Equals(15))
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<bool>(UIEventEnum.GuideSkillSlot, OnPressTrue);
            // On step 15 the skill slots are looked up and lifted above the mask as well, since
            // the step is finished from there.
            SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.CheakPos(SkillSlotsPath, ref SkillSlots);
            //新加层
            if (SkillSlots != null)
            {
                SkillSlots.gameObject.SetLayer(LayerMask.NameToLayer("Guide"));
            }
            // The finger loops from (-591, 147) to (450, -50) every 2.5 seconds, tracing a swipe
            // across the screen.
            TweenPosition tweenPosition = Finger.AddComponent<TweenPosition>();
            tweenPosition.from = new Vector3(-591f, 147, 0);
            tweenPosition.to = new Vector3(450f, -50, 0);
            tweenPosition.style = UITweener.Style.Loop;
            tweenPosition.duration = 2.5f;
            tweenPosition.PlayForward();
        }
        if (!UGuideData.instance.CurrentIndex.Equals(15))
        {
            // Giving the target its own UIPanel at depth 2 draws it in a separate panel; OnPress
            // and OverGuide destroy that panel again.
            TriggerTrans.gameObject.AddComponent<UIPanel>().depth = 2;
        }

        // Turning the target off and on again re-enables its widgets under the panel just added.
        TriggerTrans.gameObject.SetActive(false);
        TriggerTrans.gameObject.SetActive(true);
    }

    // 协程，等待任务进程处理完成，放置任务区域
    IEnumerator WaitTrans(string pos)
    {
        while (true)
        {
            yield return 0;

            if (SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.CheakPos(pos, ref TriggerTrans))
            {
                // 任务打开
                if (pos.Equals(MissionPath))
                {
                    UIEventManager.instance.OnEvent(UIEventEnum.MissionPartyOpen);
                }
                // 顶部打开
                else if (pos.Contains(TopRightButtonPath))
                {
                    UIEventManager.instance.OnEvent(UIEventEnum.TopRightOpen);
                }
                else if (pos.Equals(AutoFightPath) || pos.Equals(HpMpPath))
                {
                    // For the auto-fight and HP/MP targets the bottom bar is collapsed if it is
                    // open, all UI is closed and the rest is shielded.
                    if (SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.bIsBottomFlag)
                    {
                        SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.bIsBottomFlag = false;
                        UIEventManager.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, null);
                    }
                    SingleInstance.SingleInstance<UIManager>.instance.CloseAllUI();
                    SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.ShieldAllUI(true);
                }
                if (pos.Equals(MapSet))
                {
                    UIEventManager.instance.OnEvent(UIEventEnum.OpenUPMap);
                }
                // 物品提示
                if (SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEquipmentTips>() != null && SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEquipmentTips>().gameObject.activeSelf)
                {
                    SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEquipmentTips>().gameObject.SetLayer(LayerMask.NameToLayer("Guide"));
                }
                // 物品提示
                if (SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>() != null && SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>().gameObject.activeSelf)
                {
                    SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>().gameObject.SetLayer(LayerMask.NameToLayer("Guide"));
                }

                if (SingleInstance.SingleInstance<UIManager>.instance.GetUI<UITitle>() != null && SingleInstance.SingleInstance<UIManager>.instance.GetUI<UITitle>().gameObject.activeSelf)
                {
                    SingleInstance.SingleInstance<UIManager>.instance.GetUI<UITitle>().gameObject.SetLayer(LayerMask.NameToLayer("Guide"));
                }
                // One more frame passes before the target is hooked, giving the panels opened
                // above time to update.
                yield return null;

                CloneTrans();

                // 遮罩
                SetBlackBox(UGuideData.instance.CurrentGuideGroup.Alpha);
                // 手指
                SetFinger(UGuideData.instance.CurrentGuideGroup.OffsetX, UGuideData.instance.CurrentGuideGroup.OffsetY);
                // 方框
                SetBox(UGuideData.instance.CurrentGuideGroup.BoxType, UGuideData.instance.CurrentGuideGroup.BoxWidth, UGuideData.instance.CurrentGuideGroup.BoxHight);

                // 设置文字
                SetDesc(UGuideData.instance.CurrentGuideGroup.Desc);

                // Only screens at least about 0.8 of 16:9 wide go on; a 4:3 screen (0.75) skips
                // this, while 16:9 (1.0) closes all UI and shields it for targets outside
                // Anchor(Center).
                if (scaleheight < 0.79999)
                {
                }
                else
                {
                    if (!pos.Contains("Anchor(Center)"))
                    {
                        SingleInstance.SingleInstance<UIManager>.instance.CloseAllUI();
                        SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.ShieldAllUI(true);
                        if (SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.bIsBottomFlag)
                        {
                            SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.ShieldUIByBottomBtns(false);
                        }
                    }
                    else
                    {
                        if (m_cs != null)
                        {
                            DestroyImmediate(m_cs);
                        }
                    }
                }


                // 关闭点击检测
                SingleInstance.MonoSingleInstance<ClickCheck>.instance.SetCheck(false);

                // 结束协程
                StopAllCoroutines();

                break;
            }
        }
    }

    // 【点击】，任务触发后交互，
    void OnPress(GameObject sender)
    {
        if (TriggerTrans != null)
        {
            TriggerTrans.gameObject.SetLayer(LayerMask.NameToLayer("UI"));

            // Removing a handler that was never added leaves the delegate unchanged, so this is
            // done whichever input the step used.
            UIEventListener.Get(TriggerTrans.gameObject).onClick -= OnPress;
            if (UGuideData.instance.CurrentIndex.Equals(3))
            {
                UIEventListener.Get(TriggerTrans.gameObject).onDragEnd -= OnPress;
            }
            if (!UGuideData.instance.CurrentIndex.Equals(15))
            {
                Destroy(TriggerTrans.gameObject.GetComponent<UIPanel>());
            }
            TriggerTrans = null;


            SquareBox.gameObject.SetActive(false);
            RoundBox.gameObject.SetActive(false);

            // 重置父物体
            ResetState();


        }
        // 物品提示
        if (SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEquipmentTips>() != null && SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEquipmentTips>().gameObject.activeSelf)
        {
            SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEquipmentTips>().gameObject.SetLayer(LayerMask.NameToLayer("UI"));
        }
        // 物品提示
        if (SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>() != null && SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>().gameObject.activeSelf)
        {

            SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>().gameObject.SetLayer(LayerMask.NameToLayer("UI"));
        }
        if (SingleInstance.SingleInstance<UIManager>.instance.GetUI<UITitle>() != null)
        {
           SingleInstance.SingleInstance<UIManager>.instance.GetUI<UITitle>().gameObject.SetLayer(LayerMask.NameToLayer("UI"));
        }


        transform.localScale = Vector3.one;
        UGuideData.instance.OverGuide();
        UGuideData.instance.TriggerGuide();
    }

    /// <summary>
    /// Step 15's finish path, reached through the GuideSkillSlot event; a false value does nothing,
    /// so the step stays open.
    /// </summary>
    void OnPressTrue(bool b)
    {
        if (b)
        {
            if (TriggerTrans != null)
            {
                TriggerTrans.gameObject.SetLayer(LayerMask.NameToLayer("UI"));
                UIEventListener.Get(TriggerTrans.gameObject).onClick -= OnPress;
                if (UGuideData.instance.CurrentIndex.Equals(3))
                {
                    UIEventListener.Get(TriggerTrans.gameObject).onDragEnd -= OnPress;
                }
                if (UGuideData.instance.CurrentIndex.Equals(15))
                {
                    // The event subscription is removed here because CloneTrans adds it again on
                    // each step-15 pass.
                    SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<bool>(UIEventEnum.GuideSkillSlot, OnPressTrue);
                }
                if (!UGuideData.instance.CurrentIndex.Equals(15))
                {
                    Destroy(TriggerTrans.gameObject.GetComponent<UIPanel>());
                }
                TriggerTrans = null;
            }
            // 物品提示
            if (SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEquipmentTips>() != null && SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEquipmentTips>().gameObject.activeSelf)
            {
                SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEquipmentTips>().gameObject.SetLayer(LayerMask.NameToLayer("UI"));
            }
            // 物品提示
            if (SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>() != null && SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>().gameObject.activeSelf)
            {

                SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>().gameObject.SetLayer(LayerMask.NameToLayer("UI"));
            }
            if (SingleInstance.SingleInstance<UIManager>.instance.GetUI<UITitle>() != null)
            {
                SingleInstance.SingleInstance<UIManager>.instance.GetUI<UITitle>().gameObject.SetLayer(LayerMask.NameToLayer("UI"));
            }

            // The skill slots lifted in CloneTrans go back to "UI" and the finger's swipe tween is
            // removed.
            if (SkillSlots != null)
            {
                SkillSlots.gameObject.SetLayer(LayerMask.NameToLayer("UI"));
                SkillSlots = null;
            }
            if (Finger.GetComponent<TweenPosition>() != null)
            {
                Destroy(Finger.GetComponent<TweenPosition>());
            }
            transform.localScale = Vector3.one;
            UGuideData.instance.OverGuide();
            UGuideData.instance.TriggerGuide();
        }
    }

    /// <summary>
    /// Closes the step-2 reward panel and asks UGuideData for the next step.
    /// </summary>
    void UseBtnCallBack(GameObject sender)
    {
        NewGoods.SetActive(false);

        OverGuide();
        UGuideData.instance.TriggerGuide();
    }

    // 引导结束处理
    public void OverGuide()
    {
        if (UGuideData.instance.CurrentIndex.Equals(2))
        {
            UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950070));
            return;
        }
        ResetState();
        if (TriggerTrans != null)
        {
            TriggerTrans.gameObject.SetLayer(LayerMask.NameToLayer("UI"));

            UIEventListener.Get(TriggerTrans.gameObject).onClick -= OnPress;
            if (UGuideData.instance.CurrentIndex.Equals(3))
            {
                UIEventListener.Get(TriggerTrans.gameObject).onDragEnd -= OnPress;
            }
            Destroy(TriggerTrans.gameObject.GetComponent<UIPanel>());
            TriggerTrans = null;
        }
        if (SkillSlots != null)
        {
            SkillSlots.gameObject.SetLayer(LayerMask.NameToLayer("UI"));
            SkillSlots = null;
        }
        // 物品提示
        if (SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEquipmentTips>() != null && SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEquipmentTips>().gameObject.activeSelf)
        {
            SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEquipmentTips>().gameObject.SetLayer(LayerMask.NameToLayer("UI"));
        }
        if (SingleInstance.SingleInstance<UIManager>.instance.GetUI<UITitle>() != null)
        {
            SingleInstance.SingleInstance<UIManager>.instance.GetUI<UITitle>().gameObject.SetLayer(LayerMask.NameToLayer("UI"));
        }
        // 物品提示
        if (SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>() != null && SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>().gameObject.activeSelf)
        {
            SingleInstance.SingleInstance<UIManager>.instance.GetUI<UICommonHint>().gameObject.SetLayer(LayerMask.NameToLayer("UI"));
        }

        UGuideData.instance.OverGuide();

    }
    private Vector3 ChangePos(Vector3 tranpos)
    {
        float v = 16.0f / 9.0f;
        float huawei = (float)((float)Screen.width / (float)Screen.height);
        float scale = huawei / v;
        float x, y, z = 0;
        x = tranpos.x * scale;
        y = tranpos.y * scale;
        z = tranpos.z * scale;
        return new Vector3(x, tranpos.y, z);
    }

    /// <summary>
    /// Any pending restore is replaced rather than stacked, so only the last request's delay
    /// applies.
    /// </summary>
    public void PlayBackgroundMusic(int time)
    {
        if (m_musicTime != null)
        {
            SingleInstance.SingleInstance<TimeTaskManager>.instance.RemoveTask(m_musicTime);
        }

        // 播放
        m_musicTime = SingleInstance.SingleInstance<TimeTaskManager>.instance.AddTask(PlayMusic, time, null);
    }
    /// <summary>
    /// Re-applies the music volume stored in LocallySaveFile.
    /// </summary>
    private void PlayMusic(object o)
    {
        AudioPlayHelper.SetMusicVol(LocallySaveFile.instance.soundVolume);
    }
    /// <summary>
    /// Brings every piece back under the overlay root at its origin with unit scale. Unity destroys
    /// children with their parent, so pieces left under a target would go with it.
    /// </summary>
    private void ResetState()
    {
        //对象已挂载参照问题 
        SquareBox.transform.SetParent(transform);
        SquareBox.transform.localPosition = Vector3.zero;
        SquareBox.transform.localScale = Vector3.one;

        RoundBox.transform.SetParent(transform);
        RoundBox.transform.localPosition = Vector3.zero;
        RoundBox.transform.localScale = Vector3.one;

        ArrowsBox.transform.SetParent(transform);
        ArrowsBox.transform.localPosition = Vector3.zero;
        ArrowsBox.transform.localScale = Vector3.one;

        DescLabel.transform.SetParent(transform);
        DescLabel.transform.localPosition = Vector3.zero;
        DescLabel.transform.localScale = Vector3.one;
        DescLabel.gameObject.SetActive(false);

        Finger.transform.SetParent(transform);
        Finger.transform.localPosition = Vector3.zero;
        Finger.transform.localScale = Vector3.one;
    }
}
