using System;

/// <summary>
/// Marks an enum value that a panel binds to its widget, and how (BindingType.String: by the value's
/// name).
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class RendererBindAttribute : Attribute
{
    public BindingType Type;
}
