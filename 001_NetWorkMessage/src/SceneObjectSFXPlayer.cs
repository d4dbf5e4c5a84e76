/*
 * Plays a named sound effect on a repeating timer, with the start delay and loop interval given in
 * milliseconds.
 */
using UnityEngine;
using SingleInstance;
public class SceneObjectSFXPlayer : MonoBehaviour 
{
    [SerializeField]
    private string m_audioName;
    [SerializeField]
    private int m_startTime = 0;
    [SerializeField]
    private int m_loopTime = 0;
	// Use this for initialization
	void Start () 
    {
        // A start time of 0 becomes 100 ms; a loop time of 2000 repeats every 2 s.
        if (m_startTime == 0)
        {
            m_startTime = 100;
        }

        InvokeRepeating("PlaySFX", m_startTime * 0.001f, m_loopTime * 0.001f);
	}

    public void PlaySFX()
    {
        if (m_audioName == string.Empty)
        {
            return;
        }

        AudioPlayHelper.PlaySFX(m_audioName);
    }

    void OnDestroy()
    {
        CancelInvoke("PlaySFX");
    }
}
