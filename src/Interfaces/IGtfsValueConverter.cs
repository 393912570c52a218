namespace Prireto.Integration.GTFS.Interfaces;

/// <summary>
/// Turns one CSV cell into the value of the property that names this converter in its
/// FieldNameAttribute.
/// </summary>
public interface IGtfsValueConverter
{
    object? Convert(string? value);
}
