using UnityEngine;

/// <summary>
/// Fits a full-screen view to the screen: views are made for 1920x1080 at the screen's height, so
/// a narrower screen shrinks the view to its width, and with bChangeScale set a wider screen
/// stretches it to cover the width too.
/// </summary>
public class ChangeScale : MonoBehaviour
{
    public bool bChangeScale = false;

    void Start()
    {
        float aspect = (float)Screen.width / Screen.height;
        float design = 1920f / 1080f;
        if (aspect < design)
        {
            transform.localScale = Vector3.one * (aspect / design);
        }
        else if (bChangeScale && aspect > design)
        {
            transform.localScale = new Vector3(aspect / design, 1f, 1f);
        }
    }
}
