/// <summary>
/// Parameterless delegate that returns an IJsonWrapper instance on each call.
/// </summary>
public delegate IJsonWrapper WrapperFactory();
