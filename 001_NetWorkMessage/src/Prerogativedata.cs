/// <summary>
/// The prerogative copy (the device upgrade copy of the point card): runs left today.
/// </summary>
public class Prerogativedata : SingleInstance<Prerogativedata>
{
    public int copyCount;
}
