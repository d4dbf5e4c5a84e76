// Stand-in for the Unity player: the host that would load the start scene and run its frames.
public static class Program
{
    public static int Main(string[] args)
    {
        return 0;
    }
}
