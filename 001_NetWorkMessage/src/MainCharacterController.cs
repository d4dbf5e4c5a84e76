using UnityEngine;

/// <summary>
/// Drives the player's own character: its state machine of CharacterStates (idle, move, dead...).
/// </summary>
public class MainCharacterController : MonoBehaviour
{
    public FSMMachine<MainCharacterController, CharacterState<CharacterStateType, MainCharacterController>> m_fsmMachine;

    protected virtual void Awake()
    {
        m_fsmMachine = new FSMMachine<MainCharacterController, CharacterState<CharacterStateType, MainCharacterController>>();
        m_fsmMachine.m_data = this;
    }

    void Update()
    {
        m_fsmMachine.Update();
    }
}
