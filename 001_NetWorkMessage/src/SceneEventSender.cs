/*
 * Raises its configured scene event on SceneEventManager whenever Send is called.
 */
using UnityEngine;
using Scene;
public class SceneEventSender : MonoBehaviour {

    public SceneEventEnum m_enum;
	void Start () 
    {
	
	}

	void Update () 
    {
	
	}

    public void Send()
    {
        SingleInstance.SingleInstance<Scene.SceneEventManager>.instance.OnEvent(m_enum);
    }
}
