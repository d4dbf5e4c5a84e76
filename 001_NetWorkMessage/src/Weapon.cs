/// <summary>
/// A weapon held by a character: a unit that loads the weapon mesh named by m_resourceName under
/// the hand it is put in.
/// </summary>
public class Weapon : GameUnitBase<MeshControllerBase>
{
    void Start()
    {
        InitResource(m_resourceName);
    }
}
