using UnityEngine;

/// <summary>
/// Guild warehouse log, opened and closed by the Guild_House_Log event.
/// </summary>
public class logpanel : MonoBehaviour
{
    public void OnOpenHandler(bool open)
    {
        gameObject.SetActive(open);
    }
}
