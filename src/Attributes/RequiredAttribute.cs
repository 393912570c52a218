namespace Prireto.Integration.GTFS.Attributes;

/// <summary>
/// Marks a property whose column a feed file must have.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class RequiredAttribute : Attribute
{
}
