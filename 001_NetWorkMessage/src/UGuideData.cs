/*
 * Holds tutorial guide state as a singleton: the GuideGroup table, the finished guide ids, and
 * counters for the FlyGuide, prop and change-target guides. The TriggerGuide overloads,
 * TriggerFluGuide and TriggerPropGuid each make one GuideGroup current, open UIGuide, turn off
 * click checks, turn on the guide camera and stop auto play. OverGuide undoes that, records the
 * finished id and rebuilds OverGroup. OverGroup is one string that OverGuide, OnLockAniPlay and
 * SendMessage send and InitOverGuide parses back, so writer and reader must keep the same field
 * order.
 */
using System.Collections.Generic;
using UnityCommon.SingleInstance;
using ProtoNetWorkMessage;
using System;
using UnityEngine;


public class UGuideData : SingleInstance<UGuideData>
{
    //保存所有引导组
    public Dictionary<int, GuideGroup> GuideGroupDic = new Dictionary<int, GuideGroup>();

	//保存已完成的引导组
    public Dictionary<int, int> OverGuideDic = new Dictionary<int, int>();

	//当前引导ID（决定下一个引导组）
    public int CurrentIndex = 2;
	//当前引导数据
    public GuideGroup CurrentGuideGroup;

    /// <summary>
    /// Holds saved progress as '_'-prefixed finished ids, then '@' plus FlyGuideNum, '@' plus each
    /// PropGuidNum value, '@' plus each ChangeTargetGuideList entry, then
    /// UnLockAnimationControl.SaveData(). For finished ids 3 and 5, FlyGuideNum 1, PropGuidNum {0,
    /// 1} and one map 7, it starts _3_5@1@0@1@7.
    /// </summary>
    private string OverGroup = string.Empty;

	//游历数据特殊处理  "@"
    private const string PropGuid = "@";
    /// <summary>
    /// FlyGuide, PropGuid and the '@' char are the same separator, so InitOverGuide splits every
    /// counter with one Split('@').
    /// </summary>
    private string FlyGuide = "@";
	//游历引导次数
    public int FlyGuideNum = 0;
	//游历引导ID
    public int FlyGuideIndex = 2001;
	//游历引导物品ID
    private int FlyItemID = 40000004;

	//是否正在引导
    public bool IsGuideIng = false;

	//是否是游历引导或者宝物引导
    public bool IsFlyGuideTager = false;
    //游历宝物引导是否已经引导完成
    public bool IsFlyGuideTagerOver = false;

	//引导结束后是否播放音效
    private bool isOverGuide;

	//道具引导次数（0,神兵；1，宝物）

    public List<int> PropGuidNum = new List<int>();

	//道具引导ID集合（神兵，宝物）
    public List<int> PropID = new List<int>() { 10140015, 10150015 };

	//道具对应表中引导id()
    public List<int> GuidID = new List<int>() { 2011, 2030 }; 
	//	 10140015, 2011神兵
	//	 10150015, 2030宝物

	// 地图点击切换目标引导组
	private const string ChangeTargetGuide = "%";
	// 已结束的切换目标引导组 10170027,2031
	public List<int> ChangeTargetGuideList = new List<int>();

	//充值引导是否开始
	public int Pay_Count = 0;
	public int Rebate_Count = 0;


    public UGuideData()
    {
        // Only the first GuideDef seen for each m_index is kept, and its m_index is both key and
        // GuideGroup.Index.
        foreach (var v in GuideDefManager.instance.data.Values)
        {
            if (!GuideGroupDic.ContainsKey(v.m_index))
            {
                GuideGroupDic.Add(v.m_index, new GuideGroup(v));
            }
        }
        // PropID, GuidID and PropGuidNum are parallel: position a links an item id to its guide id
        // and to how often that guide has run. One zero per PropID keeps the three lists aligned.
        for (int i = 0; i < PropID.Count; i++)
        {
            PropGuidNum.Add(0);
        }
    }

    public string UnLockAnimationData
    {
        get
        {
            string str = string.Empty;
            if (OverGroup == string.Empty || OverGroup == string.Empty)
            {
                return str;
            }

            // Returns the text after the first '&' in OverGroup, the same part InitOverGuide hands
            // to UnLockAnimationControl.LoadData; an empty OverGroup returns an empty string
            // earlier.
            str = OverGroup.Split('&')[1];

            return str;
        }
    }

	//判断是否满足道具位置指向条件
    public bool IsPropGuid(int propID)
    {
        // Returns true only for an equipment item listed in PropID whose guide count is still 0,
        // the counter that TriggerPropGuid raises.
        Item item = new Item(propID);
        if (item.GetItemType != ITEM_TYPE.EQUIP_ITEM) { return false; } //非装备跳出
        bool ret = false;
        int a=  PropID.IndexOf( propID);
        if (a.Equals(-1)) { return false;}

        if (PropGuidNum[a] == 0)
        {
            ret= true;
        }
        return ret;
    }

	//将已经触发过的目标切换添加到列表
    public void AddChangeTargetItem(int mapID)
    {
        ChangeTargetGuideList.Add(mapID);
    }

	//某个目标切换是否已完成
    public bool MapExistList(int mapID)
    {
        // Map id 0 is never treated as recorded, so TriggerGuide(int) never skips it.
        if (mapID == 0)
            return false;

        return ChangeTargetGuideList.Contains(mapID);
    }

	//触发引导
	//除游历引导（另一套体系）之外的引导
    public void TriggerGuide()
    {
        //当没有引导或者当前引导有下一个引导时
        //直接触发下一个引导
        if(CurrentIndex==2||(CurrentGuideGroup!=null && !(CurrentGuideGroup.Next.Equals(0))))
        {
            // The starting CurrentIndex of 2 lets the first call run with no current group; after
            // that, CurrentIndex moves to the current group's Next. A current group whose Next is
            // 0 ends the guide through OverGuide instead.
            if (CurrentGuideGroup != null)
            {
                CurrentIndex = CurrentGuideGroup.Next;
            }
            //检测是否触发过该引导
            if (HavThisGuide(CurrentIndex))
            {
                // This runs only when HavThisGuide finds the id unfinished; a finished id makes
                // the call do nothing. If Next has no group, CurrentIndex reverts to the current
                // group's id, so OverGuide records that one as finished.
                if (!GuideGroupDic.ContainsKey(CurrentIndex))
                {
                    CurrentIndex = CurrentGuideGroup.Index;
                    OverGuide();
                    return;
                }
                CurrentGuideGroup = GuideGroupDic[CurrentIndex];

                SingleInstance<UIManager>.instance.OpenUI<UIGuide>(PanelShowStyle.Nomal);
				
                // With BeforeAudio, the background-music event gets the clip length from GetTime,
                // music is muted and the clip plays. Without it, AfterAudio only sets isOverGuide
                // so OverGuide plays it later.
                if (CurrentGuideGroup.BeforeAudio > 0)
                {
                    //音乐静音
					SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PlayBackgroundMusic,GetTime(CurrentGuideGroup.BeforeAudio));
                    AudioPlayHelper.SetMusicVol(0);
                    AudioPlayHelper.PlaySFX(CurrentGuideGroup.BeforeAudio);
                }
                else if (CurrentGuideGroup.AfterAudio > 0)
                {
                    isOverGuide = true;
                }

                // Click checks stay off and the guide camera on while a guide runs; OverGuide
                // reverses both.
                MonoSingleInstance<ClickCheck>.instance.SetCheck(false);
                MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.CheakGuideCamera(true);
                IsGuideIng = true;
                //停止自动游戏
                SingleInstance<TaskAutoProcess>.instance.Stop();
            }
        }
        else
        {
            OverGuide();
        }
    }

    /// <summary>
    /// 触发引导 保留备用，新增Guide时需要依据此方法触发
    /// </summary>
    /// <param name="tType"></param>
    /// <param name="task"></param>
    public void TriggerGuide(GuideTriggerType tType , int task)
    {
        // Starts the first group, in dictionary order, whose trigger type and value match.
        // HavThisGuide instead tests the last match, or id 0 when nothing matches.
        if (HavThisGuide(tType, task))
        {
            foreach (GuideGroup item in GuideGroupDic.Values)
            {
                if (item.TriggerType.Equals(tType) && item.Trigger.Equals(task))
                {
                    CurrentGuideGroup = item;
                    CurrentIndex = CurrentGuideGroup.Index;

                    ////---- 开启界面时关闭npc对应的按钮
                    SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.OpenButnsCallBack);
                    SingleInstance<UIManager>.instance.OpenUI<UIGuide>(PanelShowStyle.Nomal);

                    MonoSingleInstance<ClickCheck>.instance.SetCheck(false);
                    MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.CheakGuideCamera(true);
                    IsGuideIng = true;
                    //停止自动游戏
                    SingleInstance<TaskAutoProcess>.instance.Stop();
                    if (item.BeforeAudio > 0)
                    {
                        //启动前音乐静音
                        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PlayBackgroundMusic, GetTime(item.BeforeAudio));
                        AudioPlayHelper.SetMusicVol(0);
                        AudioPlayHelper.PlaySFX(item.BeforeAudio);
                    }
                    else if (item.AfterAudio > 0)
                    {
                        isOverGuide = true;
                    }

                    break;
                }
            }
        }
    }

    /// <summary>
    /// 触发引导逻辑
    /// 该方法依据MapID触发Guide
    /// </summary>
    /// <param name="mapID"></param>
    public void TriggerGuide(int mapID)
    {
        //同一地图切换，不再触发引导
        if (MapExistList(mapID))
        {
            return;
        }
        // This overload ignores OverGuideDic; the MapExistList check above plus
        // AddChangeTargetItem below make each map id start its guide at most once.
        foreach (GuideGroup item in GuideGroupDic.Values)
        {
            if (item.TriggerType.Equals(GuideTriggerType.ChangeTarget) && item.Trigger.Equals(mapID))
            {
                // After 0.4 seconds, BeginAutoFight is called with false and 15f if enabledTask is
                // set, while auto play is stopped right away below.
                new Timer(0.4f, () =>
                {
                    if (SingleInstance<TaskAutoProcess>.instance.enabledTask)
                    {
                        SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(false, 15f);
                    }
                });
                //把地图id，追加到已切换队列
                AddChangeTargetItem(mapID);

                CurrentGuideGroup = item;
                CurrentIndex = CurrentGuideGroup.Index;

                SingleInstance<UIManager>.instance.OpenUI<UIGuide>(PanelShowStyle.Nomal);

                MonoSingleInstance<ClickCheck>.instance.SetCheck(false);
                MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.CheakGuideCamera(true);
                IsGuideIng = true;
                //停止自动游戏
                SingleInstance<TaskAutoProcess>.instance.Stop();
                if (item.BeforeAudio > 0)
                {
                    //启动前音乐静音
                    SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PlayBackgroundMusic, GetTime(item.BeforeAudio));
                    AudioPlayHelper.SetMusicVol(0);
                    AudioPlayHelper.PlaySFX(item.BeforeAudio);
                }
                else if (item.AfterAudio > 0)
                {
                    isOverGuide = true;
                }
                break;

            }
        }
    }

	//游历引导触发
    public void TriggerFluGuide()
    {
        //一次上线只能做一次游历引导
        if (FlyGuideNum >= 1)
        { return; }

        //判断背包中是否有游历物品
        if (SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItemNum(FlyItemID) >= 1)
        {
            // FlyGuideNum is saved in OverGroup and restored by InitOverGuide, so once it reaches
            // 1 this guide does not start again; it also needs at least one FlyItemID in the bag.
            // FlyGuideIndex must be a key of GuideGroupDic, or the indexer throws
            // KeyNotFoundException.
            GuideGroup fc = GuideGroupDic[FlyGuideIndex];

            CurrentGuideGroup = fc;

            CurrentIndex = CurrentGuideGroup.Index;

            SingleInstance<UIManager>.instance.OpenUI<UIGuide>(PanelShowStyle.Nomal);

            MonoSingleInstance<ClickCheck>.instance.SetCheck(false);
            MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.CheakGuideCamera(true);
            IsGuideIng = true;
            IsFlyGuideTager = true;
            //停止自动游戏
            SingleInstance<TaskAutoProcess>.instance.Stop();
            //已引导次数+1
            FlyGuideNum++;
        }
    }

	//道具直指引导
    public void TriggerPropGuid(int propID)
    {
        if (!PropID.Contains(propID))
        { return; }

        int a = PropID.IndexOf(propID);
        int b = PropGuidNum[a];
        int c = GuidID[a];

        // Each listed item's guide runs once: its counter goes from 0 to 1 when the guide starts
        // and is saved into OverGroup by the next OverGuide.
        if (b >= 1)
        { return; }

        if (SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItemNum(PropID[a]) >= 1)
        {
            if (  GuideGroupDic.ContainsKey(c))
            {
                GuideGroup fc = GuideGroupDic[c];
                CurrentGuideGroup = fc;

                CurrentIndex = CurrentGuideGroup.Index;

                SingleInstance<UIManager>.instance.OpenUI<UIGuide>(PanelShowStyle.Nomal);

                MonoSingleInstance<ClickCheck>.instance.SetCheck(false);
                MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.CheakGuideCamera(true);
                IsGuideIng = true;
                IsFlyGuideTager = true;
                //停止自动游戏
                SingleInstance<TaskAutoProcess>.instance.Stop();
                b++;
                PropGuidNum[a] = b;
            }
            else { Debug.LogError("策划没有配该id的引导。找李明！！！"); }

        }
    }

	//引导完成后逻辑
    public void OverGuide()
    {

        SingleInstance<UIManager>.instance.CloseUI<UIGuide>(PanelShowStyle.Nomal);
        // Plays the AfterAudio a trigger deferred, muting music the same way as for BeforeAudio,
        // then clears the flag so it plays once.
        if (isOverGuide)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PlayBackgroundMusic,GetTime(GuideGroupDic[CurrentIndex].AfterAudio));
			AudioPlayHelper.SetMusicVol(0);
            AudioPlayHelper.PlaySFX(GuideGroupDic[CurrentIndex].AfterAudio);
            isOverGuide = false;
        }
        MonoSingleInstance<ClickCheck>.instance.SetCheck(true);

        string group = string.Empty;
        // A negative CurrentIndex wipes all finished ids, so the string then carries only counters
        // and unlock data, starting with '@'.
        if (CurrentIndex < 0)
        {
            OverGuideDic.Clear();
        }
        else
        {
            // Storing the id as both key and value makes OverGuideDic a set; ids are written in
            // its enumeration order, each after '_'.
            OverGuideDic[CurrentIndex] = CurrentIndex;
            foreach (var v in OverGuideDic.Keys)
            {
                group = group + '_' + v;
            }
        }

        group += FlyGuide + FlyGuideNum.ToString();

        for (int i = 0; i < PropID.Count; i++)
        {
            group += '@' + PropGuidNum[i].ToString();
        }
		//目标切换引导
		for(int i = 0; i < ChangeTargetGuideList.Count; i++)
		{
			group += PropGuid + ChangeTargetGuideList[i].ToString();
		}


        group += MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.SaveData();
        OverGroup = group;

        MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.CheakGuideCamera(false);
        IsGuideIng = false;
        if (IsFlyGuideTager)
        {
            IsFlyGuideTager = false;
        }
        // Progress is sent only when CurrentIndex is 10 or below, negatives included;
        // OnLockAniPlay and SendMessage send without this limit.
        if (CurrentIndex <= 10) 
        {
            c2gs_new_handler_guide req = new c2gs_new_handler_guide();
            req.guide = OverGroup;
            SingleInstance<MapServer>.instance.Send<c2gs_new_handler_guide>(req, GameCode.cmd_c2gs_new_handler_guide);
        }
    }
	//引导前增加：资源加载完成才添加引导数据到文章
    public void OnLockAniPlay()
    {
        // Builds OverGroup exactly as OverGuide does, including marking CurrentIndex finished, but
        // leaves the UI, audio and flags alone and always sends.
        string group = string.Empty;
        if (CurrentIndex < 0)
        {
            OverGuideDic.Clear();
        }
        else
        {
            OverGuideDic[CurrentIndex] = CurrentIndex;
            foreach (var v in OverGuideDic.Keys)
            {
                group = group + '_' + v;
            }
        }

        group += FlyGuide + FlyGuideNum.ToString();

        for (int i = 0; i < PropID.Count; i++)
        {
            group += '@' + PropGuidNum[i].ToString();
        }
        //目标切换引导
        for (int i = 0; i < ChangeTargetGuideList.Count; i++)
        {
            group += PropGuid + ChangeTargetGuideList[i].ToString();
        }


        group += MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.SaveData();
        OverGroup = group;

        c2gs_new_handler_guide req = new c2gs_new_handler_guide();
        req.guide = OverGroup;
        SingleInstance<MapServer>.instance.Send<c2gs_new_handler_guide>(req, GameCode.cmd_c2gs_new_handler_guide);
    }
    //初始化引导数据
    public void InitOverGuide(string str)
    {
        OverGroup = str;
        OverGuideDic.Clear();
        // Reverses the OverGroup format. For _3_5@1@0@1@7 the id part splits to "", 3 and 5, and
        // the empty entry fails TryParse. FlyGuideNum becomes 1, PropGuidNum becomes {0, 1}, and 7
        // goes to ChangeTargetGuideList.
        string[] arr = str.Split('&');
        string[] arrCount = arr[0].Split('@');
        string[] arrGuide = arrCount[0].Split('_');
        for (int i = 0; i < arrGuide.Length; i++)
        {
            int temp = 0;
            if (int.TryParse(arrGuide[i], out temp))
            {
                OverGuideDic[temp] = temp;
            }
        }

        if (arrCount.Length > 1)
        {
            int.TryParse(arrCount[1], out FlyGuideNum);
        }

        // Fields after the second fill PropGuidNum in order, and any beyond its length are map
        // ids. That list is appended to here, not cleared; ClearData empties it.
        for (int i = 2; i < arrCount.Length; i++)
        {
            if (i - 2 < PropGuidNum.Count)
                PropGuidNum[i - 2] = int.Parse(arrCount[i]);
            else
			ChangeTargetGuideList.Add(int.Parse(arrCount[i]));
        }

        // Without an '&' there is no unlock-animation data, so parsing stops here.
        if (arr.Length < 2)
        {
            return;
        }
        if (arr[1] != string.Empty || arr[1] != string.Empty)
        {
            UnLockAnimationControl ulac = MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance;
            ulac.LoadData(arr[1]);
        }
    }

	//判断是否触发过该引导
    public bool HavThisGuide(int index)
    {
        // True means the id is absent from OverGuideDic, that is, not finished yet; the trigger
        // methods proceed only on true.
        return !OverGuideDic.ContainsKey(index);
    }

	//新加的判断是否触发过该引导
    public bool HavThisGuide(GuideTriggerType type , int task)
    {
        int index = 0;
        foreach (GuideGroup item in GuideGroupDic.Values)
        {
            if(item.TriggerType.Equals(type) && item.Trigger.Equals(task))
            {
                index = item.Index;
            }
        }
        return !OverGuideDic.ContainsKey(index);
    }

    public void SendMessage() 
    {
        c2gs_new_handler_guide req = new c2gs_new_handler_guide();
        req.guide = OverGroup;
        SingleInstance<MapServer>.instance.Send<c2gs_new_handler_guide>(req, GameCode.cmd_c2gs_new_handler_guide);
        // OverGroup is sent unchanged and then OverGuideDic is emptied, while OverGroup itself
        // still lists the old ids.
        OverGuideDic.Clear();
    }

    public void PayRebate(int pay, int rebate )
    {
        Pay_Count = pay;
        Rebate_Count = rebate;
    }

	/// <summary>
	/// Returns the MusicDef length for an audio id, or 0 when the table has no such row.
	/// </summary>
	int GetTime(int id)
	{
		MusicDef musicDef = SingleInstance<MusicDefManager>.instance.GetDataByID(id);
		if (musicDef != null)
		return musicDef.m_time;
		
		return 0;
	}

	//数据清除
    public void ClearData()
    {
        // Resets the prop counters, OverGroup and the map list; OverGuideDic, FlyGuideNum and
        // CurrentIndex keep their values.
        for (int i = 0; i < PropGuidNum.Count; i++)
        {
            PropGuidNum[i] = 0;
        }
        OverGroup = string.Empty;

		ChangeTargetGuideList.Clear();

    }
}

//引导数据格式（Index为KeyID）
public class GuideGroup
{


    public int Index;
    public GuideType Type;
    public GuideTriggerType TriggerType;
    public int Trigger;
    public int Next;
    public string Pos;
    public int direction;
    public int Alpha;
    public float OffsetX;
    public float OffsetY;

    public int BoxType;
    public int BoxWidth;
    public int BoxHight;

    public int Desc;

    public int BeforeAudio;
    public int AfterAudio;

    public bool CanDo;
    public int Special; //特殊处理标识

    /// <summary>
    /// A null def leaves every field at its default, so Index is 0; m_type and m_triggerType are
    /// cast straight to GuideType and GuideTriggerType.
    /// </summary>
    public GuideGroup(GuideDef def)
    {
        if (def != null)
        {
            Index = def.m_index;
            Type = (GuideType)def.m_type;
            TriggerType = (GuideTriggerType)def.m_triggerType;
            Trigger = def.m_trigger;
            Next = def.m_next;
            Pos = def.m_pos;
            Alpha = def.m_alpha;
            BoxType = def.m_boxType;
            BoxWidth = def.m_boxSizeWidth;
            BoxHight = def.m_boxSizeHight;
            Desc = def.m_desc;
            BeforeAudio = def.m_before_audio;
            AfterAudio = def.m_after_audio;
            direction = def.m_direction;
            Special = def.m_special;
        }
    }
}
