using UnityEngine;

/// <summary>
/// Settings tab for automatic potion use (TopBtn shows one tab at a time).
/// </summary>
public class AutoDrinkPanel : MonoBehaviour
{
    public void OnShow(bool show)
    {
        gameObject.SetActive(show);
    }
}
