/*
 * Loads the resource named by m_resourceName and disables the component once loading succeeds.
 */
using UnityEngine;

public class buff : GameUnitBase
{
    public buff()
    {

    }
    // Use this for initialization
    void Start()
    {
        InitResource(m_resourceName, InitMeshOver);
    }

    void InitMeshOver(bool isok)
    {
        if (isok)
        {
            enabled = false;
        }
    }

    void Update()
    {
    }
}
