/// <summary>
/// State of a login-gift prize; CanGot is ready to collect.
/// </summary>
public enum Prize_State
{
    CanGot = 1,
}
