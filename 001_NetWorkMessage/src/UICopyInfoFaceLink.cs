/*
 * Each time this object is enabled, it activates the linked copy info face, if one is assigned.
 */
using GameSpace;
using SingleInstance;
using UnityEngine;


class UICopyInfoFaceLink : MonoBehaviour
{
    public UICopyInfoFace m_face;

    private void OnEnable()
    {
        if (m_face != null)
        {
            m_face.gameObject.SetActive(true);
        }
    }
}
