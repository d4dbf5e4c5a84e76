/*
 * Shows a countdown banner for guild city-war phases pushed through UIEventManager and reacts when
 * each countdown ends. PushState replaces the single shared TimeEvent with a timer that ticks
 * every second and writes a state-specific label. Its OnComplete handler either requests the war
 * panel data (state 3) or calls GuildInfo.CheckSandTime, the same call Start makes. For state 3 it
 * can also pop an entry hint through the StartEnter coroutine, guarded by isEnter.
 */
using System.Collections;
using UnityEngine;

public class SandPush : MonoBehaviour
{
    [SerializeField]
    private UIGrid m_table;
    [SerializeField]
    private UILabel m_label;

    private int CurState;
    private bool isEnter = false;

    TimeEvent eventTime = new TimeEvent();
    // Use this for initialization
    void Awake()
    {
        // The handler is added in Awake and removed in OnDestroy, so it stays subscribed while
        // Start deactivates the object, and a push can reactivate it through SetActive(push).
        UIEventManager.instance.AddEvent<bool, int, int>(UIEventEnum.Guild_ShabakePush, PushState);
    }

    void Start()
    {
        gameObject.SetActive(false);

        GuildInfo.instance.CheckSandTime();
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<bool, int, int>(UIEventEnum.Guild_ShabakePush, PushState);
    }

    /// <summary>
    /// 城战推送
    /// </summary>
    /// <param name="push"></param>
    void PushState(bool push,int state,int time)
    {
        this.gameObject.SetActive(push);
        m_table.repositionNow = true;
        CurState = state;
        // The previous timer is reset before a new one is assigned. For a state other than 1, 2 or
        // 3 no new timer is created, and the OnComplete below attaches to this reset instance.
        eventTime.Reset();
        

        if(state == 1)//城战战争准备
        {
            eventTime =
                SmartTimer.instance.Subscribe(time, true, TimeEventType.RealServerTime)
                    .SetIntervalTime(1f)
                    .OnUpdate(
                        x =>
                        {
                            if (m_label != null)
                                m_label.text = Helpers.instance.GetLanguageString(930101) + "\n" + TimeUtility.TimeToChineseStringForSandPush(x.surplusTimeRound);
                        })
                    .Start();
        }
        else if(state == 2)//城战报名准备
        {
            eventTime =
                SmartTimer.instance.Subscribe(time, true, TimeEventType.RealServerTime)
                    .SetIntervalTime(1f)
                    .OnUpdate(
                        x =>
                        {
                            if (m_label != null)
                            {
                                m_label.text = Helpers.instance.GetLanguageString(930102) + "\n" + TimeUtility.TimeToChineseStringForSandPush(x.surplusTimeRound);
                            }
                        })
                    .Start();
        }
        else if(state == 3)//城战准备
        {
            // This check runs after SetActive(push) above, so a push with push false never starts
            // the hint, because StartCoroutine needs an active GameObject. isEnter keeps the hint
            // from opening again once it has been shown.
            if (isEnter == false && GlobalVariableDefManager.instance.GetDataByID(1).m_activity_tips == 1 && LoadingData.instance.isLoadingComplete==1 && this.gameObject.activeSelf)
            {
                StartCoroutine(StartEnter());
            }
            eventTime =
                SmartTimer.instance.Subscribe(time, true, TimeEventType.RealServerTime)
                    .SetIntervalTime(1f)
                    .OnUpdate(
                        x =>
                        {
                            if (m_label != null)
                            {
                                m_label.text = Helpers.instance.GetLanguageString(930103) + "\n" + TimeUtility.TimeToChineseStringForSandPush(x.surplusTimeRound);
                            }
                        })
                    .Start();
        }

        eventTime.OnComplete(OnPushComplete);

    }

    void OnPushComplete()
    {
        if (CurState == 3)
        {
            GuildInfo.instance.SendOpenShabakeMsg();
        }
        else
        {
            GuildInfo.instance.CheckSandTime();
        }
    }

    /// <summary>
    /// 弹出城战
    /// </summary>
    /// <returns></returns>
    IEnumerator StartEnter()
    {
        // If the function is locked or the player is dead, isEnter stays false and the next
        // state-3 push tries again. Otherwise a two-button hint opens after 1.5 s; its confirm
        // button opens the war panel only on the world map and posts a message elsewhere.
        if (UnlockFunctionManager.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Guild_Fun) && !MainCharacter.instance.m_control.m_fsmMachine.GetState().KindOf(CharacterStateType.DEAD_STATE))
        {
            yield return new WaitForSeconds(1.5f);
            UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.SandGoin, string.Format(Helpers.Language(952501), Helpers.Language(900423)), Helpers.Language(70002),
               () =>
               {
                   UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);

               }, Helpers.Language(70001),
               () =>
               {
                   UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);

                   if (SceneHelper.s_currentMapType != CommonEnum.Map_Type.World_Map)
                   {
                       UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(10067));
                   }
                   else
                   {
                       UIManager.instance.OpenUI<UISandcastleControll>(PanelShowStyle.CenterScaleBigNomal);
                   }
               }
               );

            isEnter = true;
        }


    }
}
