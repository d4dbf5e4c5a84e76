using UnityEngine;

/// <summary>
/// The fashion tab's list of the become-stronger window; the window only shows and hides it.
/// </summary>
public class FashionList : MonoBehaviour
{
}
