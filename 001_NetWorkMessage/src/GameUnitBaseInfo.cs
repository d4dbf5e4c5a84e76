using UnityEngine;

///游戏物体的信息和GameObject挂载在一起的基础物体的信息基类
public class GameUnitBaseInfo 
{
}
