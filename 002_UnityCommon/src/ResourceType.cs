/// <summary>
/// The "type" number of a ResourcePathList.xml entry: what the file loads as.
/// </summary>
public enum ResourceType
{
    Prefab = 1,
    Text = 2,
    Sound = 3,
    Texture = 4,
}
