/// <summary>
/// c2gs_pre_enter_copy_map.enter_type: 1 is a plain entry; 5 enters the dreamland, as its panel
/// and the activity button do.
/// </summary>
public enum EnterMapType
{
    EMT_ClickBinEntry = 5,
}
