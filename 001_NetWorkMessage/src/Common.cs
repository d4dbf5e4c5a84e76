using UnityEngine;
using ProtoNetWorkMessage;

public enum CheckState
{
    Null = 0,
    InternetReachability
};

public enum HuntType
{
    Once = 1,
    /// <summary>
    /// Each value is the number of draws.
    /// </summary>
    TenTimes = 10,
    FiftyTimes = 50,
};

/// <summary>
/// Game_Play is 0 as the first member, before Logo and the login flow. Reordering changes every
/// value.
/// </summary>
public enum GameStateEnum
{
    /// <summary>
    /// 游戏过程
    /// </summary>
    Game_Play,
    /// <summary>
    /// LOGO界面。
    /// </summary>
	Logo,
    /// <summary>
    /// 初始化界面。
    /// </summary>
	Init,

    /// <summary>
    /// 登陆界面
    /// </summary>
	Login,
    /// <summary>
    /// 最近服务器界面。
    /// </summary>
	Recent_Server,
    /// <summary>
    /// 选服界面。
    /// </summary>
	Choice_Server,
    /// <summary>
    /// 创建角色界面
    /// </summary>
	Create_Role,
    /// <summary>
    /// 选择角色
    /// </summary>
    Choice_Role,
}

/// <summary>
/// 游戏事件状态。
/// </summary>
public enum GameEventEnum
{
    /// <summary>
    /// 使用技能中
    /// </summary>
    Use_Skill,
    /// <summary>
    /// 点npc
    /// </summary>
    Npc_Click,
    /// <summary>
    /// 点击输入框
    /// </summary>
    Input_Click,
    /// <summary>
    /// 创建队伍
    /// </summary>
    Team_Create,
    /// <summary>
    /// 解散队伍
    /// </summary>
    Team_Dismiss,
    /// <summary>
    /// 组队信息修改
    /// </summary>
    Team_Info,
    /// <summary>
    /// 游戏暂停
    /// </summary>
    Game_Pause,
    /// <summary>
    /// 游戏恢复
    /// </summary>
    Game_Resume,
    /// <summary>
    /// 退出登录
    /// </summary>
    Return_Login,
    /// <summary>
    /// 自动寻路
    /// </summary>
    Auto_Attack,
    /// <summary>
    /// 是否显示翅膀  
    /// </summary>
    See_Wings,
    /// <summary>
    /// 发消息时把按钮状态改为停止录音
    /// </summary>
    VoiceMessageSend,
    /// <summary>
    /// 加入语音聊天房间
    /// </summary>
    JoinVoiceRoom,
    /// <summary>
    /// 离开语音聊天室
    /// </summary>
    LeaveVoiceRoom,
    /// <summary>
    /// 抬起语音按纽后，将语音按钮改为文字界面
    /// </summary>
    VoiceButtonStateChange,
	/// <summary>
	/// SDK登陆回调
	/// </summary>
	TimeSDK_Back,
}

public enum AXIS_TYPE
{
    /// <summary>
    /// The values come in opposite pairs, such as forward and back, laid out as 2n and 2n+1.
    /// </summary>
    AXIS_FORWARD = 0,
    AXIS_BACK = 1,
    AXIS_RIGHT = 2,
    AXIS_LEFT = 3,
    AXIS_UP = 4,
    AXIS_DOWN = 5,
};
