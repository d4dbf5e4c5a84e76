/*
 * Closes the UILoading panel through UIManager at the end of the current frame, using a coroutine
 * started from close.
 */
using UnityEngine;
using System.Collections;
using SingleInstance;

public class CloseLoading : MonoBehaviour
{
    public void close()
    {
        StartCoroutine(Close());  
    }

    IEnumerator Close()
    {
        yield return new WaitForEndOfFrame();
        SingleInstance<UIManager>.instance.CloseUI<UILoading>(PanelShowStyle.Nomal);
    }
}
