namespace Prireto.Integration.GTFS.Attributes;

/// <summary>
/// Names the CSV column a property is read from; ConverterType, when set, names the
/// IGtfsValueConverter that turns the cell into the property's value.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class FieldNameAttribute(string fieldName) : Attribute
{
    public string FieldName { get; } = fieldName;

    public Type? ConverterType { get; set; }
}
