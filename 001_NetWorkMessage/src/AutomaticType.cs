/// <summary>
/// How the current route was started, in AutoRealize.m_useType's terms: Manual is a route the
/// player walks himself, with no fly-shoe use pending.
/// </summary>
public static class AutomaticType
{
    public const ShoesUse_Type Manual = ShoesUse_Type.None;
}
