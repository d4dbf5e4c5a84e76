/// <summary>
/// Option bits for the common hint dialog. Each member is a distinct power of two, so options
/// combine with |; TimePay passes Text | Center, which is 32 + 4 = 36. The enum lacks [Flags], so a
/// combined value prints as its number.
/// </summary>
public enum HintType
{
    TouchExit                                               = 1,                // 点击空白处关闭
    Exit                                                    = 2,                // 叉关闭
    Center                                                  = 4,                // 中间按钮提示
    Both                                                    = 8,                // 左右按钮提示
    Remember                                                = 16,               // 记住该选择
    Text                                                    = 32,               // 文本提示
    Resurgence                                              = 64,               // 复活提示
    Three                                                   = 128,               // 3个按钮
    CustomColor                                             = 256,              // 自定义颜色
    ShowIcon                                                = 512,              // 显示图标
};
