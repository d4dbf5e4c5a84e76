using System;

/// <summary>
/// A readable description of an enum value ([Attribute(Describle = "...")]).
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class AttributeAttribute : Attribute
{
    public string Describle;
}
