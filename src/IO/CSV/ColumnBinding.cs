using System.Reflection;
using Prireto.Integration.GTFS.Interfaces;

namespace Prireto.Integration.GTFS.IO.CSV;

/// <summary>
/// Ties one entity property to its CSV column; Index is -1 when the column is absent.
/// </summary>
public class ColumnBinding
{
    public int Index { get; set; }
    public PropertyInfo Property { get; set; } = null!;
    public bool Required { get; set; }
    public Type TargetType { get; set; } = null!;
    public IGtfsValueConverter? Converter { get; set; }
}
