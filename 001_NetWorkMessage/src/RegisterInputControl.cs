/*
 * One registration input row. ChangeText, run from Submit and Change, reads the label text, cuts
 * it to m_maxLength, and stores it as the value GetInfo returns. It switches between the typed
 * text and a language-table hint, then calls the callback set through SetCallback, which
 * UIRegisterControl uses to validate.
 */
using UnityEngine;
using System;

/// <summary>
/// 注册输入控制.
/// </summary>
public class RegisterInputControl : MonoBehaviour
{
    [SerializeField] 
    private UISprite m_gou;             //选取当前内容图片.
    [SerializeField]
    private UILabel m_text;              //内容文本.

    [SerializeField]
    private int m_lang;                 //语表.
    [SerializeField]
    private int m_maxLength;                 //最大取值.
    [SerializeField]
    private Color m_empty;              //空的颜色.
    [SerializeField]
    private Color m_have;               //有字的颜色.

    [SerializeField]
    private UIInput m_input;
    [SerializeField]
    private UILabel m_str;

    private string m_info;              //输入字符.
    private Action m_changeCallback;    //值改变的回调.

    private string m_emptyStr;
    private void Awake()
    {
        // The hint is loaded before the first ChangeText, so an empty field already shows it.
        m_emptyStr = SingleInstance<LanguageManager>.instance.GetValueById(m_lang);
        ChangeText();
        m_info = string.Empty;
    }

    /// <summary>
    /// Public so that UIRegisterControl.Clear can blank the field; it doesn't run ChangeText or the
    /// callback.
    /// </summary>
    public void OnEnable()
    {
        m_input.value = string.Empty;
        m_text.text = string.Empty;
    }

    /// <summary>
    /// 提交时的回调.
    /// </summary>
    public void Submit()
    {
        ChangeText();
    }

    /// <summary>
    /// 值改变的回调.
    /// </summary>
    public void Change()
    {
        ChangeText();
    }

    /// <summary>
    /// 确认打钩.
    /// </summary>
    /// <param name="b">打钩条件.</param>
    public void Gou(bool b)
    {
        m_gou.gameObject.SetActive(b);
    }

    /// <summary>
    /// 得到输入的信息.
    /// </summary>
    /// <returns>字符串.</returns>
    public string GetInfo()
    {
        return m_info;
    }

    /// <summary>
    /// 设置回调.
    /// </summary>
    public void SetCallback(Action a)
    {
        m_changeCallback = a;
    }

    /// <summary>
    /// 改变文本.
    /// </summary>
    private void ChangeText()
    {
        string _str = m_text.text;
        // Example: with m_maxLength 12 and 15 characters typed, the first 12 are kept and written
        // back to both the label and the input.
        if (_str.Length > 0)
        {
            if (_str.Length > m_maxLength)
            {
                _str = _str.Remove(m_maxLength);
                m_text.text = _str;
                m_input.value = m_text.text;
            }
            m_text.color = m_have;
            m_str.text = string.Empty;
        }
        else
        {
            // The empty case shows the hint in m_empty's colour; m_info becomes the empty text.
            m_str.text = m_emptyStr;
            m_str.color = m_empty;
        }

        m_info = _str;

        if (m_changeCallback != null)
        {
            m_changeCallback();
        }
    }

}
