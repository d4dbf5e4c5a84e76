/*
 * Static helpers that open UICommonHint dialogs with localized text. They also format the player's
 * currencies, item counts and durations as strings, using NGUI color tags: red when the player has
 * too little, green or white when there is enough. Amounts pass through MoneyTransform, which
 * shortens values of 10000 or more into a count of ten-thousands plus a localized unit. The OK and
 * cancel words are looked up lazily and cached in static fields.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityCommon.DebugTools;
using SingleInstance;

public static class UIHelper
{
    static string s_okStr = string.Empty;
    static string s_cancalStr = string.Empty;

    /// <summary>
    /// A non-empty tet replaces the default message; otherwise isvip chooses between two localized
    /// texts. The button only closes the hint.
    /// </summary>
    public static void ShowNoGoldNotJump(bool isvip,string tet = "")
    {
        if (!string.IsNullOrEmpty(tet))
        {
            UICommonHint hint = SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
            hint.SetHint(HintType.HaveQuit, tet, Helpers.Language(70001), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            });
        }
        else
        {
            UICommonHint hint = SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
            hint.SetHint(HintType.HaveQuit, isvip ? Helpers.Language(30408) : Helpers.Language(100068), Helpers.Language(70001), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            });
        }

    }


    public static void ShowNoGold()
    {
        // When m_jumpUI is 1, confirming closes every UI and opens recharge. Any other value shows
        // a plain hint whose button only closes it.
        if(Helpers.globalVariable.m_jumpUI == 1)
        {
            UICommonHint hint = SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
            hint.SetHint(HintType.HaveQuit, SingleInstance<LanguageManager>.instance.GetValueById(100016), SingleInstance<LanguageManager>.instance.GetValueById(100032), () =>
            {
                SingleInstance<UIManager>.instance.CloseAllUI();
                SingleInstance<Helpers>.instance.OpenRecharge(string.Empty);
            });
        }
        else
        {

            UICommonHint hint = SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
            hint.SetHint(HintType.HaveQuit, Helpers.Language(100068), Helpers.Language(70001), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            });
        }
    }

    public static void ShowNoLingYu()
    {
        UICommonHint hint = SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
        hint.SetHint(HintType.HaveUSE, SingleInstance<LanguageManager>.instance.GetValueById(990613), SingleInstance<LanguageManager>.instance.GetValueById(70001), () =>
        {
            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
        });
    }

    public static void ShowNoPoint()
    {
        UICommonHint hint = SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
        hint.SetHint(HintType.HaveUSE, SingleInstance<LanguageManager>.instance.GetValueById(70137), SingleInstance<LanguageManager>.instance.GetValueById(70001), () =>
        {
            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
        });
    }

    public static void ShowNoCoin()
    {
        UICommonHint hint = SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
        hint.SetHint(HintType.HaveUSE, SingleInstance<LanguageManager>.instance.GetValueById(70052), SingleInstance<LanguageManager>.instance.GetValueById(70001), () =>
        {
            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
        });
    }

    public static void ShowHintOnlyOK(string str)
    {
        UICommonHint hint = SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
        hint.SetHint(HintType.HaveUSE, str, SingleInstance<LanguageManager>.instance.GetValueById(70001),()=>{
            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
        });
    }

    /// <summary>
    /// Uses the two-button hint type: the cancel label comes from id 70002 and the OK label from id
    /// 70001, with the caller's callbacks attached.
    /// </summary>
    public static void ShowHintOkCancal(string text,Action cancal,Action ok)
    {
        UICommonHint hint = SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
        hint.SetHint(HintType.HaveBoth, text, SingleInstance<LanguageManager>.instance.GetValueById(70002), cancal, SingleInstance<LanguageManager>.instance.GetValueById(70001), ok);
    }

    /// <summary>
    /// 绑定元宝
    /// </summary>
    public static string GetCoin(bool isNeedTransform = true)
    {
        return MoneyTransform(SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin, isNeedTransform);
    }

    /// <summary>
    /// 非绑定园钡，（玩家的钱
    /// </summary>
    public static string GetLingYu(bool isNeedTransform = true)
    {
        return MoneyTransform(SingleInstance<GameGlobalData>.instance.playerData.m_coin, isNeedTransform);
    }

    /// <summary>
    /// 金币
    /// </summary>
    public static string GetGold(bool isNeedTransform = true)
    {
        return MoneyTransform(SingleInstance<GameGlobalData>.instance.playerData.m_gold, isNeedTransform);
    }

    /// <summary>
    /// 绑定金币
    /// </summary>
    public static string GetBindGold(bool isNeedTransform = true)
    {
        return MoneyTransform(SingleInstance<GameGlobalData>.instance.playerData.m_bindGold, isNeedTransform);
    }

    public static string GetEnoughCoin(int money)
    {
        return GetEnoughMoney(money, SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin);
    }

    public static string GetEnoughGold(int money)
    {
        return GetEnoughMoney(money, SingleInstance<GameGlobalData>.instance.playerData.m_gold);
    }

    public static string GetEnoughBindGold(int money)
    {
        return GetEnoughMoney(money, SingleInstance<GameGlobalData>.instance.playerData.m_bindGold);
    }

    /// <summary>
    /// An unknown id logs an error and returns an empty string. Otherwise quantities are summed
    /// across every package stack with that id.
    /// </summary>
    public static string GetItem(int id, int num)
    {
        ItemDef def = SingleInstance<ItemDefManager>.instance.GetDataByID(id);
        if (def == null)
        {
            DebugHelper.LogError(DebugTypeEnum.GameLogic, "策划配的什么鬼，ID 不存在 ， id是" + id, true);
            return string.Empty;
        }
        List<Item> items = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItem(id);
        int haveNum = 0;
        foreach (Item i in items)
            haveNum += i.number;

        // The format is required/owned. For example, needing 5 while owning 3 gives the name, "X",
        // then "5/3" in red.
        if (num > haveNum)
            return string.Format("{0}X[ff0000]{1}/{2}[-]", Helpers.Language(def.m_item_name), num,haveNum);
        return string.Format("{0}X[09E127]{1}/{2}[-]", Helpers.Language(def.m_item_name),num,haveNum);
    }

    /// <summary>
    /// Shows only the owned count, red when it is below num. With the default num of 1, the count
    /// is red exactly when none is owned.
    /// </summary>
    public static string SetStrColor(int id,int num = 1)
    {
        List<Item> items = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItem(id);
        int haveNum = 0;
        foreach (Item i in items)
            haveNum += i.number;
        if (num > haveNum)
            return string.Format("[ff0000]{0}[-]", haveNum);
        return string.Format("[ffffff]{0}[-]", haveNum);
    }

    /// <summary>
    /// 获取自己物品数数量，注意，只是背包内数量
    /// </summary>
    public static int GetItemNumber(int id)
    {
        List<Item> items = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItem(id);
        int haveNum = 0;
        foreach (Item i in items)
            haveNum += i.number;
        return haveNum;
    }

    public static string GetEnoughItem(int id, int number)
    {
        int n = GetItemNumber(id);
        // For example, number 4 with 6 owned gives green "4/6", while 7 owned of 9 required gives
        // red "9/7".
        if (n < number)
        {
            return string.Format("[ff0000]{0}/{1}[-]", number, n);
        }

        return string.Format("[09E127]{0}/{1}[-]", number, n);
    }

    /// <summary>
    /// 物品是否足够
    /// </summary>
    public static bool IsEnoughItem(int id, int number)
    {
        // Enough means owned is at least number, so a number of 0 or less is always enough.
        int n = GetItemNumber(id);
        if (n < number)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// The comparison uses the raw integers, and both sides are then shortened. For example, 15000
    /// needed with 8000 owned compares 15000 &gt; 8000 and shows red "1" plus the unit over "8000".
    /// </summary>
    static string GetEnoughMoney(int showMoney, int haveMoney)
    {
        string showStr = MoneyTransform(showMoney);
        if (showMoney > haveMoney)
        {
            return string.Format("[ff0000]{0}/{1}[-]", showStr, MoneyTransform(haveMoney));
        }
        return string.Format("[09E127]{0}/{1}[-]", showStr,MoneyTransform(haveMoney));
    }
    public static string MoneyTransform(int money, bool isNeedTransform = true)
    {
        // Integer division drops the remainder: 25000 becomes "2" plus the string for id 30051,
        // while 9999 stays "9999". A negative value such as -20000 gives -2, which fails the > 0
        // test, so the raw number is shown.
        int million = money / 10000;

        if (isNeedTransform && million > 0)
            return million.ToString() + SingleInstance<LanguageManager>.instance.GetValueById(30051);
        return money.ToString();
    }

    public static string GetOkWord()
    {
        // Cached after the first lookup. The cache test is against an empty string, so the lookup
        // repeats while the result is empty.
        if (s_okStr == string.Empty)
            s_okStr = SingleInstance<LanguageManager>.instance.GetValueById(70001);
        return s_okStr;
    }

    public static string GetCancalWord()
    {
        if (s_cancalStr == string.Empty)
            s_cancalStr = SingleInstance<LanguageManager>.instance.GetValueById(70002);
        return s_cancalStr;
    }

    /// <summary>
    /// Builds the text from the smallest unit up, prepending each larger one. Hours, minutes and
    /// seconds always appear, and days only when nonzero. For example, 90061 seconds gives 1 day, 1
    /// hour, 1 minute and 1 second. With isMS the input is first divided by 1000, dropping leftover
    /// milliseconds.
    /// </summary>
    public static string ChangeTime(long time, bool isMS = false)
    {
        string stamp = string.Empty;

        long surpTime = time;
        if (isMS)
            surpTime /= 1000;

        long second = surpTime % 60;
        stamp = second + SingleInstance<Helpers>.instance.GetLanguageString(950034);

        surpTime /= 60;
        long minute = surpTime % 60;
        stamp = minute + SingleInstance<Helpers>.instance.GetLanguageString(950033) + stamp;

        surpTime /= 60;
        long hour = surpTime % 24;
        stamp = hour + SingleInstance<Helpers>.instance.GetLanguageString(950032) + stamp;

        surpTime /= 24;
        long day = surpTime;
        if (day != 0)
            stamp = day + SingleInstance<Helpers>.instance.GetLanguageString(950031) + stamp;

        return stamp;
    }

    public static string ChangeTime(float time, bool isMS = false)
    {
        // The cast truncates toward zero before formatting, so 59.9 seconds shows as 59.
        long longTime = (long)time;
        return ChangeTime(longTime, isMS);
    }
}
