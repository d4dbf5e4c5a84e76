namespace SingleInstance
{
    /// <summary>
    /// The name SingleInstance.Helpers: the game's one Helpers.
    /// </summary>
    public class Helpers : global::Helpers { }
}
