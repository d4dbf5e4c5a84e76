/*
 * Component that keeps a UIButton reference assigned in the inspector through m_button.
 */
using UnityEngine;
using UnitySampleAssets.ImageEffects;

public class UISeleteLineButton : MonoBehaviour {

    [SerializeField]
    private UIButton m_button;
    private void Awake()
    {
    }

    private void OnDestroy()
    {
    }

    private void Enable(bool b)
    {
    }
}
