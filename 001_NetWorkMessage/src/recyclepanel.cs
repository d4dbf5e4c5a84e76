using UnityEngine;

/// <summary>
/// Guild warehouse recycle tab (HouseFace switches the tabs).
/// </summary>
public class recyclepanel : MonoBehaviour
{
    public void OnShow()
    {
        gameObject.SetActive(true);
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
    }
}
