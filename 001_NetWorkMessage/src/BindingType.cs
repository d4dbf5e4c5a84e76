/// <summary>
/// How a RendererBind member is bound: String binds it by name.
/// </summary>
public enum BindingType
{
    String = 0,
}
