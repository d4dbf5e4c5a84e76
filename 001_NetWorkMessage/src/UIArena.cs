/// <summary>
/// Arena panel (tasks of the arena type open it).
/// </summary>
public class UIArena : UICloseOnlyPanel<UIArena>
{
}
