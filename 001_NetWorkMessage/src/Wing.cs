/// <summary>
/// A character's wings: a unit that loads the wing mesh named by m_resourceName (the wing table's
/// m_meshName) on the wing bone it is put on.
/// </summary>
public class Wing : GameUnitBase
{
    void Start()
    {
        InitResource(m_resourceName);
    }
}
