/*
 * Keeps the settings panel's music and effect sliders and its two three-way toggle groups (screen
 * level and image level) in step with the values held by LocallySaveFile. On enable and on start,
 * the panel registers handlers on UISystemSettingBroadcastEvent and fires those events at once.
 * That loads the sliders from the saved volumes and the toggles from the saved levels. A click, or
 * an OnRenderChange event from UIEventManager, goes through SetScreenToggle or SetImgToggle. These
 * update the visible toggle, the current level field and the saved level number, and for image
 * level also AutoRenderManager's render pixel setting. Slider changes write the saved volume and
 * pass it to AudioPlayHelper.
 */
using UnityEngine;
using UnityCommon;
using SingleInstance;

public class BaseSettingPanel : MonoBehaviour
{
    [SerializeField]
    private UISlider m_musicSlider;
    [SerializeField]
    private UISlider m_soundSlider;
    [SerializeField]
    private UIToggle m_screenLow;
    [SerializeField]
    private UIToggle m_screenMid;
    [SerializeField]
    private UIToggle m_screenHigh;
    [SerializeField]
    private UIToggle m_ImgLow;
    [SerializeField]
    private UIToggle m_ImgMid;
    [SerializeField]
    private UIToggle m_ImgHigh;
    private AudioSource m_musicSource;
    private UIToggle m_curScreenTog;
    private UIToggle m_curImgTog;
    /// <summary>
    /// Current screen and image levels. They start at Mid, InitPanel overwrites them from the saved
    /// levels, and every later toggle change overwrites them again.
    /// </summary>
    private SettingTogType m_screenType = SettingTogType.Mid;
    private SettingTogType m_imgType = SettingTogType.Mid;
    /// <summary>
    /// Registering Update_Music and then firing it at once reloads the sliders from the saved
    /// volumes each time the panel becomes active, not only the first time.
    /// </summary>
    private void OnEnable()
    {
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.AddEvent(SettingBroadcast.Update_Music, FindAudioManager);
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.OnEvent(SettingBroadcast.Update_Music);
    }

    private void OnDisable()
    {
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.RemoveEvent(SettingBroadcast.Update_Music, FindAudioManager);
    }

    /// <summary>
    /// Copies the saved music and effect volumes into the two sliders; it runs on every
    /// Update_Music broadcast while the panel is enabled.
    /// </summary>
    private void FindAudioManager()
    {
        this.m_musicSlider.value = SingleInstance.SingleInstance<LocallySaveFile>.instance.soundVolume;
        this.m_soundSlider.value = SingleInstance.SingleInstance<LocallySaveFile>.instance.sfxVolume;
    }

    private void Start()
    {
        // Assigning onClick with = replaces any click handler already on these listeners rather
        // than adding to it.
        UIEventListener.Get(m_screenLow.gameObject).onClick = ScreenLowClick;
        UIEventListener.Get(m_screenMid.gameObject).onClick = ScreenMidClick;
        UIEventListener.Get(m_screenHigh.gameObject).onClick = ScreenHighClick;
        UIEventListener.Get(m_ImgLow.gameObject).onClick = ImgLowClick;
        UIEventListener.Get(m_ImgMid.gameObject).onClick = ImgMidClick;
        UIEventListener.Get(m_ImgHigh.gameObject).onClick = ImageHighClick;
        // Firing Init at once makes the toggles match the saved levels before the first click. The
        // handler stays registered until OnDestroy, so later Init broadcasts reapply the saved
        // levels.
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.AddEvent(SettingBroadcast.Init, InitPanel);
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.OnEvent(SettingBroadcast.Init);
        // Render-level changes raised elsewhere go through the same handlers as a click on an
        // image toggle, so the saved quality level and render pixel setting are updated the same
        // way.
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<SettingTogType>(UIEventEnum.OnRenderChange, OnRenderChange);
    }

    /// <summary>
    /// A level outside the three handled cases is ignored and leaves the image toggles unchanged.
    /// </summary>
    void OnRenderChange(SettingTogType settingType) {
        switch (settingType) {
            case SettingTogType.Low:
                ImgLowClick(m_ImgLow.gameObject);
            break;
            case SettingTogType.Mid:
                ImgMidClick(m_ImgMid.gameObject);
            break;
            case SettingTogType.High:
                ImageHighClick(m_ImgHigh.gameObject);
            break;
        }
    }
    /// <summary>
    /// Only the Init and render-change handlers are removed here. The Update_Music handler added in
    /// OnEnable is removed in OnDisable.
    /// </summary>
    void OnDestroy() {
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.RemoveEvent(SettingBroadcast.Init, InitPanel);
        SingleInstance.SingleInstance<UIEventManager>.Instance.RemoveEvent<SettingTogType>(UIEventEnum.OnRenderChange, OnRenderChange);
    }

    public void OnShow(bool b)
    {
        NGUITools.SetActive(this.gameObject, b);
    }

    /// <summary>
    /// Called when the music slider moves: stores the slider value as the saved music volume, then
    /// applies that saved value to the music output.
    /// </summary>
    public void MusicSliderOnChange()
    {
        SingleInstance.SingleInstance<LocallySaveFile>.instance.soundVolume = m_musicSlider.value;
        AudioPlayHelper.SetMusicVol(SingleInstance.SingleInstance<LocallySaveFile>.instance.soundVolume);
    }

    /// <summary>
    /// Same steps as MusicSliderOnChange, for the effect volume.
    /// </summary>
    public void SoundSliderOnChange()
    {
        SingleInstance.SingleInstance<LocallySaveFile>.instance.sfxVolume = m_soundSlider.value;
        AudioPlayHelper.SetSFXVol(SingleInstance.SingleInstance<LocallySaveFile>.instance.sfxVolume);
    }

    /// <summary>
    /// Reads the saved quality and screen levels, casts them straight to SettingTogType and picks
    /// the matching toggle of each group. A value that matches none of the named cases selects the
    /// Low toggle through the default branch.
    /// </summary>
    private void InitPanel()
    {
        this.m_imgType = (SettingTogType)(SingleInstance.SingleInstance<LocallySaveFile>.instance.qualityLevel);
        this.m_screenType = (SettingTogType)(SingleInstance.SingleInstance<LocallySaveFile>.instance.screenNumLevel);
        switch (this.m_imgType)
        {
            case SettingTogType.Low:
            default:
                this.m_curImgTog = this.m_ImgLow;
                break;
            case SettingTogType.Mid:
                this.m_curImgTog = this.m_ImgMid;
                break;
            case SettingTogType.High:
                this.m_curImgTog = this.m_ImgHigh;
                break;
        }

        switch (this.m_screenType)
        {
            case SettingTogType.Low:
            default:
                this.m_curScreenTog = this.m_screenLow;
                break;
            case SettingTogType.Mid:
                this.m_curScreenTog = this.m_screenMid;
                break;
            case SettingTogType.High:
                this.m_curScreenTog = this.m_screenHigh;
                break;
        }

        // Setting the toggles rewrites the saved levels through ImgOnChange and ScreenNumOnChange
        // and sets ShowPlayerType. Initialising therefore also pushes the loaded levels out to
        // GameGlobalData and AutoRenderManager.
        this.SetImgToggle(m_curImgTog);
        this.SetScreenToggle(m_curScreenTog);
        this.ImgOnChange();
        SingleInstance.SingleInstance<AutoRenderManager>.Instance.ChangeRenderPixel(m_imgType);
    }


    protected void ScreenLowClick(GameObject sender)
    {
        this.SetScreenToggle(m_screenLow);//low
    }

    protected void ScreenMidClick(GameObject sender)
    {
        this.SetScreenToggle(m_screenMid);//mid
    }

    protected void ScreenHighClick(GameObject sender)
    {
        this.SetScreenToggle(m_screenHigh);	//high
    }

    protected void ImgLowClick(GameObject sender)
    {
        this.SetImgToggle(m_ImgLow);//low
    }

    protected void ImgMidClick(GameObject sender)
    {
        this.SetImgToggle(m_ImgMid);//mid
    }

    protected void ImageHighClick(GameObject sender)
    {
        this.SetImgToggle(m_ImgHigh);//high
    }

    /// <summary>
    /// Makes the given toggle the only checked one of the screen group. The match is by GameObject
    /// name, so the three screen toggles need distinct names. If the argument matches none of them,
    /// all three stay unchecked and m_screenType keeps its previous value, which is still published
    /// and saved.
    /// </summary>
    private void SetScreenToggle(UIToggle toggle)
    {
        m_screenLow.Set(false);
        m_screenMid.Set(false);
        m_screenHigh.Set(false);
        if (toggle.name.Equals(this.m_screenLow.name))
        {
            this.m_screenLow.Set(true);
            this.m_screenType = SettingTogType.Low;
        }
        else if (toggle.name.Equals(this.m_screenMid.name))
        {
            this.m_screenMid.Set(true);
            this.m_screenType = SettingTogType.Mid;
        }
        else if (toggle.name.Equals(this.m_screenHigh.name))
        {
            this.m_screenHigh.Set(true);
            this.m_screenType = SettingTogType.High;
        }
        // On every call the level is published to GameGlobalData first and saved afterwards.
        SingleInstance.SingleInstance<GameGlobalData>.instance.ShowPlayerType = this.m_screenType;
        ScreenNumOnChange();
    }

    /// <summary>
    /// Same pattern as SetScreenToggle for the image group: clear all three, check the one whose
    /// name matches, save the level through ImgOnChange, then pass it to
    /// AutoRenderManager.ChangeRenderPixel.
    /// </summary>
    private void SetImgToggle(UIToggle toggle)
    {
        m_ImgLow.Set(false);
        m_ImgMid.Set(false);
        m_ImgHigh.Set(false);
        if (toggle.name.Equals(this.m_ImgLow.name))
        {
            this.m_ImgLow.Set(true);
            this.m_imgType = SettingTogType.Low;
        }
        else if (toggle.name.Equals(this.m_ImgMid.name))
        {
            this.m_ImgMid.Set(true);
            this.m_imgType = SettingTogType.Mid;
        }
        else if (toggle.name.Equals(this.m_ImgHigh.name))
        {
            this.m_ImgHigh.Set(true);
            this.m_imgType = SettingTogType.High;
        }
        ImgOnChange();
        SingleInstance.SingleInstance<AutoRenderManager>.Instance.ChangeRenderPixel(m_imgType);
    }

    /// <summary>
    /// Stores the screen level as a number: Low gives 1, Mid 2, High 4. Any other value leaves the
    /// saved number unchanged.
    /// </summary>
    private void ScreenNumOnChange()
    {
        switch (this.m_screenType)
        {
            case SettingTogType.Low:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.screenNumLevel = 1;
                break;
            case SettingTogType.Mid:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.screenNumLevel = 2;
                break;
            case SettingTogType.High:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.screenNumLevel = 4;
                break;
        }
    }

    /// <summary>
    /// 图像质量 
    /// </summary>
    private void ImgOnChange()
    {
        // Same mapping as ScreenNumOnChange, for the saved quality level: Low 1, Mid 2, High 4.
        switch (this.m_imgType)
        {
            case SettingTogType.Low:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.qualityLevel = 1;
                break;
            case SettingTogType.Mid:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.qualityLevel = 2;
                break;
            case SettingTogType.High:
                SingleInstance.SingleInstance<LocallySaveFile>.instance.qualityLevel = 4;
                break;
        }
    }
}
