/// <summary>
/// Guide trigger, guide kind and ban-type enums; OtherGuide is implicitly 0, TaskComplete to
/// TaskFail are 2 to 4, and 5 is skipped.
/// </summary>
public enum GuideTriggerType
{
    OtherGuide,
    TaskAccept = 1,
    TaskComplete,
    TaskRunning,
    TaskFail,
    AcceptTask = 6,
    FinishTask = 7,
    FinishTaskReally = 8,
    TaskEndPoint = 9,
    ChangeTarget = 21
}

public enum GuideType
{
    Force_Guide = 0,
    NoForce_Guide = 1
}

// 封号类型
public enum PermissionsType
{
    NoNamePermit = 0,               // 禁止改名
    AccountPermit ,                 // 登陆
    ChatPermit,                     // 交流
};
