/// <summary>
/// The R2 platform account of this session: whether it is bound to a Google games account.
/// </summary>
public class R2ID
{
    public bool isBindGoogle;
}
