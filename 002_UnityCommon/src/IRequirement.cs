/// <summary>
/// One requester waiting on a load: told once whether it succeeded.
/// </summary>
public interface IRequirement
{
    void DoSuccess();

    void DoError();
}
