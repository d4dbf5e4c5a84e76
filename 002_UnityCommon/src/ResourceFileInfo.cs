/// <summary>
/// Where a resource key points (path under Resources, or a file in persistent storage) and how it
/// is loaded; one entry of the ResourcePathList.
/// </summary>
public class ResourceFileInfo
{
    public string Path;
    public ResourceType Type;

    public ResourceFileInfo(string path, ResourceType type)
    {
        Path = path;
        Type = type;
    }
}
