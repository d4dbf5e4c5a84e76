using UnityEngine;
using UnityEngine.EventSystems;


/// <summary>
///制作道具
/// </summary>
public class RecostItem : MonoBehaviour
{
}
