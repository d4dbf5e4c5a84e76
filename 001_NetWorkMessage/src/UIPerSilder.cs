/*
 * Draws the liveness bar. Ref sets the slider to current over max liveness, so 30 of 120 gives
 * 0.25, writes the current value to the label and passes the bar's foreground width to the box
 * list. Ref runs on each Ref_DailyList event, which is subscribed in Awake and removed in
 * OnDestroy, and once 0.3 seconds after Start.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class UIPerSilder : MonoBehaviour {
    [SerializeField]
    private UISlider m_slider;
    [SerializeField]
    private UIDailyBoxList m_list;
    [SerializeField]
    private UILabel m_number;

    private void Awake() {
        UIEventManager.instance.AddEvent(UIEventEnum.Ref_DailyList, Ref);
    }

    private void OnDestroy() {
        UIEventManager.instance.RemoveEvent(UIEventEnum.Ref_DailyList, Ref);
    }

    private void Start() {
        StartCoroutine(UpdateRef());
    }

    private void Ref() {
        int width = m_slider.foregroundWidget.width;
        m_list.Ref(width);
        m_slider.value = (float)DailyManager.instance.m_livenessNow / (float)DailyManager.instance.m_maxLiveness;
        m_number.text = string.Format(LanguageManager.instance.GetValueById(900385), DailyManager.instance.m_livenessNow);
    }

    private IEnumerator UpdateRef() {
        yield return new WaitForSeconds(0.3f);
        Ref();
    }
}
