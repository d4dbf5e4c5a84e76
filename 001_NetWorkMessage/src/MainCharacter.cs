/// <summary>
/// The player's own character, made when the game scene loads (never by its accessor: instance is
/// null before that). m_control drives it.
/// </summary>
public class MainCharacter : MonoSingleInstanceNoCreate<MainCharacter>
{
    public MainCharacterController m_control;
}
