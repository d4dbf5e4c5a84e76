/// <summary>
/// Whether a timed action (a gathering, an item use) is running on the common progress bar.
/// </summary>
public static class Progress
{
    public static bool progress
    {
        get { return SingleInstance<CommonProgressControl>.instance.progressActive; }
    }
}
