/// <summary>
/// Sound ids (the 40xx sounds the code plays by number) given by name.
/// </summary>
public static class AudioSFXEnum
{
    public const int Btn = 4014;
    public const int GetMagicBuff = 4016;
}
