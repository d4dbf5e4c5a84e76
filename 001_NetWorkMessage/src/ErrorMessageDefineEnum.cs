/// <summary>
/// Language ids of the flying-shoes refusals; 320414 is the one the boss windows also show.
/// </summary>
public enum ErrorMessageDefineEnum
{
    fly_out = 320413,
    fly_distance = 320414,
}
