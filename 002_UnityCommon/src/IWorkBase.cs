/// <summary>
/// A running load that LoaderManager polls each frame until it is no longer needed.
/// </summary>
public interface IWorkBase
{
    void Work();

    bool IsNeedDelete();

    void NoUse();

    void Release();

    int GetCount();
}
