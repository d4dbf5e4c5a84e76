// Stands in for NGUI's UIWidgetContainer: the base of components that hold widgets (grids, tables, buttons, toggles).
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour
{
}
