/*
 * Sends Play, PlayForward or PlayReverse to each tweener in the serialized array, in array order,
 * so several tweens are driven together. A null array makes every call do nothing.
 */
using UnityEngine;

public class UITweenControl : MonoBehaviour {

    [SerializeField]
    UITweener[] m_list;


    public void Play() { 
        if(m_list!=null)
        {
            for (var i = 0; i < m_list.Length; i++)
            { 
                m_list[i].Play();
            }
        }
    }

    public void PlayForward()
    { 
         if(m_list!=null)
        {
            for (var i = 0; i < m_list.Length; i++)
            { 
                m_list[i].PlayForward();
            }
        }
    }

    public void PlayReverse()
    {
        if (m_list != null)
        {
            for (var i = 0; i < m_list.Length; i++)
            {
                m_list[i].PlayReverse();
            }
        }
    }
 
}
