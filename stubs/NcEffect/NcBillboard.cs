// Stands in for the effect kit's NcBillboard: keeps the object facing the main camera.
using UnityEngine;

public class NcBillboard : MonoBehaviour
{
    void Update()
    {
        Camera camera = Camera.main;
        if (camera != null)
            transform.rotation = camera.transform.rotation;
    }
}
