namespace SingleInstance
{
    /// <summary>
    /// The name SingleInstance.UIEventManager: the game's one UIEventManager.
    /// </summary>
    public class UIEventManager : global::UIEventManager
    {
        public static new global::UIEventManager instance
        {
            get { return global::SingleInstance<global::UIEventManager>.instance; }
        }
    }
}
