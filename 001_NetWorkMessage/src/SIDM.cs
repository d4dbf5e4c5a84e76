/*
 * Keeps the sign-in state for a 28-day monthly cycle: one SIID per day in m_data, plus SSID
 * entries for the streak rewards whose activity definition has award items. Server data arrives as
 * bitmasks through InitSignIn and InitSerialState, and SetOrder marks today's entry as claimable.
 * SignInSuccess, SerialSignInSuccess, ResetByDay and ResetByMonth then move entries through
 * NotCanSignIn, CanSignIn and YetSignIn. The SignIn panel reads the state through Get, GetSerial,
 * order and SignInDay, and ReminderCheck broadcasts the reminder flag over UIEventManager.
 */
using System.Collections.Generic;
using System;

public class SIDM : SingleInstance.SingleInstance<SIDM>
{
    private int m_order = 0;                                        // 签到顺序
    /// <summary>
    /// Fixed at 28 slots; index i holds day i + 1, so Get maps orders 1 to 28 onto indices 0 to 27.
    /// </summary>
    private SIID[] m_data = new SIID[28];                                  // 签到数据
    private int m_serialSignIn = 0;                                 // 连续签到数
    /// <summary>
    /// Holds only days whose definition has non-empty m_c_awardItems, in lookup-id order. The 4 is
    /// just the initial capacity, and the list grows if more days qualify.
    /// </summary>
    private List<SSID> m_serial = new List<SSID>(4);                       // 连续签到道具数据
    private bool m_reminder = false;                                // 是否提醒

    /// <summary>
    /// Fills every day slot with an empty SIID before any Init call, so later loops can call Init
    /// and read state without null checks. The per-day definition and reward are loaded only by
    /// Init.
    /// </summary>
    public SIDM()
    {
        SIID siid;

        for(int i = 0; i < m_data.Length; i++)
        {
            siid = new SIID();

            m_data[i] = siid;
        }

        SSID ssid;

        for (int i = 0; i < 28; i++)
        {
            // Definitions are looked up by ids 1 to 28; a missing definition, or one with no award
            // items, adds no streak entry.
            SignInActivityDef signInActivityDef = SingleInstance.SingleInstance<SignInActivityDefManager>.instance.GetDataByID((i + 1));
            if (signInActivityDef == null) continue;
            if (string.IsNullOrEmpty (signInActivityDef.m_c_awardItems)) continue;

            ssid = new SSID(signInActivityDef.m_id, signInActivityDef.m_c_awardItems);
            m_serial.Add(ssid);
        }
    }
    /// <summary>
    /// 顺序
    /// </summary>
    public int order { get { return m_order; } }
    /// <summary>
    /// 连续签到数
    /// </summary>
    public int serialSignIn
    {
        get { return m_serialSignIn; }
        set { m_serialSignIn = value; }
    }
    /// <summary>
    /// 是否提醒
    /// </summary>
    public bool reminder
    {
        get { return m_reminder; }
        set { m_reminder = value; }
    }

    /*************************************************
	Function: InitSignIn
	Description: 初始化月签到
	Return: 
	*************************************************/
    public void InitSignIn(int sign)
    {
        for (int i = 0; i < m_data.Length; i++)
        {
            // Bit i + 1 of sign marks day i + 1 as already signed, and bit 0 is unused. For sign =
            // 6 (binary 110), days 1 and 2 become YetSignIn and all remaining days NotCanSignIn.
            // CanSignIn is set later by SetOrder.
            m_data[i].Init(i + 1, ((sign & (int)Math.Pow(2, (i + 1))) != (int)Math.Pow(2, (i + 1)) ? SignInState_Type.NotCanSignIn : SignInState_Type.YetSignIn));
        }
    }

    /*************************************************
	Function: SetOrder
	Description: 设置顺序
	Return: 
	*************************************************/
    public void SetOrder(int order)
    {
        m_order = order;

        // An order outside 1 to 28 yields null: the order is still stored, but no state changes.
        // Only a NotCanSignIn day is promoted, so a signed day stays YetSignIn. The reminder flag
        // is set here without the SignIn_Reminder event that ReminderCheck sends.
        SIID siid = Get(m_order);

        if (siid != null)
        {
            if (siid.state == SignInState_Type.NotCanSignIn)
            {
                siid.SetState(SignInState_Type.CanSignIn);
                m_reminder = true;
            }
        }
    }

    /*************************************************
	Function: SetSerialDays
	Description: 设置连续签到天数
	Return: 
	*************************************************/
    public void SetSerialDays(int days)
    {
        m_serialSignIn = days;
    }

    /*************************************************
	Function: InitSerialState
	Description: 初始化连续签到状态
	Return: 
	*************************************************/
    public void InitSerialState(int sign)
    {
        int index = 0;

        for (int i = 0; i < 28; i++)
        {
            // index walks m_serial alongside the day counter and advances only on a match, so
            // entries must be stored in ascending serialDays. Each matched entry reads the same
            // bit layout as InitSignIn, that is bit serialDays.
            if (index < m_serial.Count && (i + 1) == m_serial[index].serialDays)
            {
                m_serial[index++].SetState(((sign & (int)Math.Pow(2, (i + 1))) != (int)Math.Pow(2, (i + 1)) ? SignInState_Type.NotCanSignIn : SignInState_Type.YetSignIn));
            }
        }
    }

    /*************************************************
	Function: Get
	Description: 获取月签到数据
	Return: 
	*************************************************/
    public SIID Get(int order)
    {
        // Returns null for 0, negatives and anything past 28; for example, Get(29) is null and
        // Get(28) is m_data[27].
        return order < 1 || order > m_data.Length ? null : m_data[order - 1];
    }

    /*************************************************
	Function: GetSerial
	Description: 获取连续签到数据
	Return: 
	*************************************************/
    public SSID GetSerial(int index)
    {
        return index < 0 || index >= m_serial.Count ? null : m_serial[index];
    }

    /*************************************************
	Function: GetCurrentSIID
	Description: 获取当前月签到数据
	Return: 
	*************************************************/
    public SIID GetCurrentSIID()
    {
        return Get(m_order);
    }

    /*************************************************
	Function: SignInDay
	Description: 当月签到天数
	Return: 
	*************************************************/
    public int SignInDay()
    {
        // Counts the days in YetSignIn; the SignIn panel shows this count over the fixed 28.
        int signInDay = 0;

        for (int i = 0; i < m_data.Length; i++)
        {
            if (m_data[i].state == SignInState_Type.YetSignIn)
            {
                signInDay++;
            }
        }

        return signInDay;
    }

    /*************************************************
	Function: ResetByDay
	Description: 执行每日重置
	Return: 
	*************************************************/
    public void ResetByDay()
    {
        SIID siid = Get(m_order);

        if (siid != null)
        {
            // Acts only when today is already signed; an unsigned day keeps the same order and
            // state.
            if (siid.state == SignInState_Type.YetSignIn)
            {
                // The order moves on only from days 1 to 27; at 28 it is left unchanged.
                if (m_order > 0 && m_order < m_data.Length)
                {
                    m_order++;
                }

                siid = Get(m_order);

                if (siid != null)
                {
                    siid.SetState(SignInState_Type.CanSignIn);
                }

                // Sets the reminder flag and broadcasts it after the step.
                ReminderCheck(true);
            }
        }
    }

    /*************************************************
	Function: ResetByMonth
	Description: 执行每月重置
	Return: 
	*************************************************/
    public void ResetByMonth()
    {
        // Restarts at day 1. Every day is reinitialised as NotCanSignIn, reloading its definition
        // and reward, and day 1 becomes claimable. The streak count goes back to 0 and all streak
        // rewards return to NotCanSignIn.
        m_order = 1;

        for (int i = 0; i < m_data.Length; i++)
        {
            m_data[i].Init(i + 1, SignInState_Type.NotCanSignIn);
        }

        SIID siid = Get(m_order);

        if (siid != null)
        {
            siid.SetState(SignInState_Type.CanSignIn);
        }

        m_serialSignIn = 0;

        for (int i = 0; i < m_serial.Count; i++)
        {
            m_serial[i].SetState(SignInState_Type.NotCanSignIn);
        }

        ReminderCheck(true);
    }

    /*************************************************
	Function: SignInSuccess
	Description: 签到成功
	Return: 
	*************************************************/
    public void SignInSuccess(int order)
    {
        // Adds one to the streak count on every call, even when order is out of range and no day
        // gets marked.
        SingleInstance.SingleInstance<SIDM>.instance.serialSignIn += 1;

        SIID siid = Get(order);

        if (siid != null)
        {
            siid.SetState(SignInState_Type.YetSignIn);
        }

        // Clears the reminder and broadcasts the cleared flag.
        ReminderCheck(false);
    }

    /*************************************************
	Function: SerialSignInSuccess
	Description: 连续签到成功
	Return: 
	*************************************************/
    public void SerialSignInSuccess(int order)
    {
        SSID ssid = null;

        // Takes the first streak entry whose serialDays equals order; with no match, nothing
        // changes.
        for (int i = 0; i < m_serial.Count; i++)
        {
            if (m_serial[i].serialDays == order)
            {
                ssid = m_serial[i];
                break;
            }
        }

        if (ssid != null)
        {
            ssid.SetState(SignInState_Type.YetSignIn);
        }
    }

    /*************************************************
	Function: ReminderCheck
	Description: 检测签到提醒
	Return: 
	*************************************************/
    public void ReminderCheck(bool reminder)
    {
        // Stores the flag and always broadcasts it on SignIn_Reminder, unlike the reminder setter,
        // which only stores it.
        m_reminder = reminder;

        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<bool>(UIEventEnum.SignIn_Reminder, m_reminder);
    }

    /*************************************************
	Function: Reset
	Description: 重置签到数据
	Return: 
	*************************************************/
    public void Reset()
    {
    }
}
