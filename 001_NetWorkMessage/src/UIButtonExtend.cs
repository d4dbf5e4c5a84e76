/*
 * Shows one set of child objects for a button state (normal, hover, pressed or disabled) and hides
 * the rest. Each public method passes its state to Button. Normal and disabled each switch a pair
 * of objects.
 */
using UnityEngine;
using SingleInstance;

public class UIButtonExtend : MonoBehaviour {

	private enum State {
		Normal,
		Hover,
		Pressed,
		Disabled = 4,
	}

	[SerializeField,Tooltip("Normal")]
	private GameObject m_normal;
	[SerializeField,Tooltip("Normal")]
	private GameObject m_normal1;
    [SerializeField,Tooltip("Hover")]
    private GameObject m_hover;
	[SerializeField,Tooltip("Pressed")]
	private GameObject m_pressed;
	[SerializeField,Tooltip("Disabled")]
	private GameObject m_disabled;
	[SerializeField,Tooltip("Disabled")]
	private GameObject m_disabled1;

	public void Normal()
	{
		Button (State.Normal);
	}

	public void Hover()
	{
        Button(State.Hover);
    }

	public void Pressed()
	{
        Button(State.Pressed);
	}

	public void Disabled()
	{
        Button(State.Disabled);
	}

    void Button(State state)
    {
        // Only m_normal is null-checked, so m_normal1 must be assigned whenever m_normal is.
        if (m_normal != null)
        {
            m_normal.SetActive(false);
            m_normal1.SetActive(false);
        }

        if (m_hover != null)
        {
            m_hover.SetActive(false);
        }

        if (m_pressed != null)
        {
            m_pressed.SetActive(false);
        }

        // The disabled pair is switched only when both objects are assigned.
        if (m_disabled != null && m_disabled1 != null)
        {
            m_disabled.SetActive(false);
            m_disabled1.SetActive(false);
        }

        // If the object for the requested state is missing, every object stays hidden.
        if (state == State.Normal && m_normal != null)
        {
            m_normal.SetActive(true);
            m_normal1.SetActive(true);
        }
        else if (state == State.Hover && m_hover != null)
        {
            m_hover.SetActive(true);
        }
        else if (state == State.Pressed && m_pressed != null)
        {
            m_pressed.SetActive(true);
        }
        else if (state == State.Disabled && m_disabled != null && m_disabled1 != null)
        {
            m_disabled.SetActive(true);
            m_disabled1.SetActive(true);
        }
    }
}
