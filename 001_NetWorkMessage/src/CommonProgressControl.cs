/*
 * Holds the state of the one shared progress bar. ProgressActive stores duration, title and
 * callback, then opens UICommonProgress, which reads Timeing and Testing. OverProgress runs the
 * callback with the success flag and clears everything so another bar can start.
 */
using UnityEngine;
using SingleInstance;

public class CommonProgressControl : SingleInstance<CommonProgressControl>
{
    public delegate void ProgressOver(bool state);
    public ProgressOver progressOver;
    public string Testing;
    public float Timeing;

    public bool progressActive;
    public CommonProgressControl()
    {
        progressOver = null;
        Testing = string.Empty;
        Timeing = 0;
    }
    /// <summary>
    ///     进度条----------外部调用方法
    /// </summary>
    /// <param name="_time">进度条时长</param>
    /// <param name="_title">进度条显示文本</param>
    /// <param name="active">进度条回调</param>
    ///<remarks>
    ///成功返回true
    ///失败返回false
    /// </remarks>
    public bool ProgressActive(float _time, string _title = "", ProgressOver active = null)
    {
        // Only one bar runs at a time: a request made while one is running returns false and
        // changes nothing.
        if (progressActive)
        {
            return false;
        }
        Timeing = _time;
        Testing = _title;
        progressOver = active;
        progressActive = true;
        SingleInstance<UIManager>.instance.OpenUI<UICommonProgress>(PanelShowStyle.Nomal);
        return true;
    }
    /// <summary>
    /// Cancels through the panel, which then calls OverProgress(false).
    /// </summary>
    public void Bebreak()
    {
        SingleInstance<UIManager>.instance.GetUI<UICommonProgress>().Bebreak();
    }
    public void OverProgress(bool state)
    {
        if (progressOver != null)
            progressOver(state);
        // The callback is dropped after one call, so it cannot fire twice.
        progressOver = null;
        Testing = string.Empty;
        Timeing = 0;
        progressActive = false;
    }
}
