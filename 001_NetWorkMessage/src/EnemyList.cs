using UnityEngine;
using CommonEnum;
using SingleInstance;

/// <summary>
/// 敌人列表
/// </summary>
public class EnemyList : UIControl {
}
