/*
 * Shows a clock, a battery gauge and connection-quality bars on a HUD. Battery and ping values
 * arrive through UIEventManager events subscribed in Awake, and battery is also polled by the
 * timers started in Start; both routes end in the same setters that write the NGUI widgets. The
 * clock refreshes once a minute, aligned to the minute boundary, and the battery every five
 * minutes.
 */
using SingleInstance;
using System;
using System.IO;
using UnityEngine;

public class BatteryTimePing : MonoBehaviour {
	private const string wifi = "icon_WIFI";
    private const string fourg = "icon_4G";
    [SerializeField]
    protected UILabel m_timer;

    [SerializeField]
    protected UISprite m_battery;

    [SerializeField]
    protected UISprite m_state;

    [SerializeField]
    protected UILabel m_batteryLabel;

    /// <summary>
    /// SetPingSpr indexes entries 0 to 3, so this array needs at least four sprites; entry 0 is the
    /// bar still shown at the worst quality.
    /// </summary>
    [SerializeField]
    protected UISprite[] sprite_pings;

    private void Awake()
    {
        // The handlers added here must be the same delegates removed in OnDestroy, so the manager
        // stops calling into this component once it is destroyed.
        UIEventManager singleInstance = UIEventManager.instance;
        singleInstance.AddEvent<long>(UIEventEnum.PingValue, SetPing_Show);
        UIEventManager uIEventManager = UIEventManager.instance;
        uIEventManager.AddEvent<int>(UIEventEnum.BatteryChange, SetBatteryPer);
    }

    private void Start()
    {
        // Both timers invoke their method by name string, so renaming UpdataBattery or UpdateTimer
        // silently stops them. The battery polls at once and then every 300 seconds.
        InvokeRepeating("UpdataBattery", 0, 300);
        System.DateTime dt = System.DateTime.Now;
        // The first tick lands on the next whole minute: at 10:15:42 the delay is 60 - 42 = 18
        // seconds, then every 60. The label is not written before that first tick.
        InvokeRepeating("UpdateTimer", 60 - dt.Second, 60);
    }

    private void OnDestroy()
    {
        UIEventManager singleInstance = UIEventManager.instance;
        singleInstance.RemoveEvent<long>(UIEventEnum.PingValue, SetPing_Show);
        UIEventManager uIEventManager = UIEventManager.instance;
        uIEventManager.RemoveEvent<int>(UIEventEnum.BatteryChange, SetBatteryPer);
    }

    void UpdataBattery()
    {
        // GetBatteryLevel stores its result in Helpers.instance.batteryValue, which is read back
        // here. On the fallback path, the value shown is whatever that field holds at this moment.
        GetBatteryLevel();
        SetBatteryPer(Helpers.instance.batteryValue);
    }

    void UpdateTimer()
    {
        System.DateTime dt = System.DateTime.Now;
        // Both parts are zero-padded from the 24-hour DateTime.Hour, so 9:05 shows as "09:05".
        m_timer.text = string.Format("{0}:{1}", dt.Hour.ToString().PadLeft(2, '0'), dt.Minute.ToString().PadLeft(2, '0'));
    }

    void GetBatteryLevel()
    {
        try
        {
            // This is the Linux sysfs battery capacity file. If the file is missing or its text
            // does not parse, the exception sends control to the SDK fallback instead.
            string value = File.ReadAllText("/sys/class/power_supply/battery/capacity");
            Helpers.instance.batteryValue = int.Parse(value);
        }
        catch (Exception)
        {
            AllSDKManager.instance.BatteryState();
        }
    }

    /// <summary>
    /// 显示ping
    /// </summary>
    /// <param name="pingValue"></param>
    public void SetPing_Show(long pingValue)
    {
        // Below 80 gives four bars, 80–159 three, 160–239 two, and 240 or more one. For example,
        // 150 gives three green bars.
        if (pingValue < 80)
        {
            SetPingSpr(4);
        }
        else if (pingValue < 160)
        {
            SetPingSpr(3);
        }
        else if (pingValue < 240)
        {
            SetPingSpr(2);
        }
        else
        {
            SetPingSpr(1);
        }
    }

    private void SetPingSpr(int sprcount)
    {
        // Only LAN or carrier-data reachability changes the icon; when unreachable, the previous
        // sprite stays.
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            m_state.spriteName = wifi;
        }
        else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            m_state.spriteName = fourg;
        }

        // Bars above the count are hidden, so their old colours never show. One bar is red, two
        // are yellow, three or four are green.
        switch (sprcount)
        {
            case 1:
                sprite_pings[0].color = Color.red;
                sprite_pings[0].gameObject.SetActive(true);
                sprite_pings[1].gameObject.SetActive(false);
                sprite_pings[2].gameObject.SetActive(false);
                sprite_pings[3].gameObject.SetActive(false);
                break;
            case 2:
                sprite_pings[0].color = Color.yellow;
                sprite_pings[1].color = Color.yellow;
                sprite_pings[0].gameObject.SetActive(true);
                sprite_pings[1].gameObject.SetActive(true);
                sprite_pings[2].gameObject.SetActive(false);
                sprite_pings[3].gameObject.SetActive(false);
                break;
            case 3:
                sprite_pings[0].color = Color.green;
                sprite_pings[1].color = Color.green;
                sprite_pings[2].color = Color.green;
                sprite_pings[0].gameObject.SetActive(true);
                sprite_pings[1].gameObject.SetActive(true);
                sprite_pings[2].gameObject.SetActive(true);
                sprite_pings[3].gameObject.SetActive(false);
                break;
            case 4:
                sprite_pings[0].color = Color.green;
                sprite_pings[1].color = Color.green;
                sprite_pings[2].color = Color.green;
                sprite_pings[3].color = Color.green;
                sprite_pings[0].gameObject.SetActive(true);
                sprite_pings[1].gameObject.SetActive(true);
                sprite_pings[2].gameObject.SetActive(true);
                sprite_pings[3].gameObject.SetActive(true);
                break;
        }
    }

    private void SetBatteryPer(int per)
    {
        // This converts a 0–100 percentage into NGUI's fill fraction, so 75 becomes 0.75.
        float fper = per * 0.01f;
        m_battery.fillAmount = fper;
    }

    private void SetTimer(string timer)
    {
        // This writes the clock text directly; the next UpdateTimer tick replaces it.
        m_timer.text = timer;
    }
}
