using UnityEngine;

/// <summary>
/// Guild warehouse exchange tab (HouseFace switches the tabs).
/// </summary>
public class exchangepanel : MonoBehaviour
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
