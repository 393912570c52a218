using Prireto.Integration.GTFS.Attributes;

namespace Prireto.Integration.GTFS.Entities;

/// <summary>
/// One point of a shape in shapes.txt; the points that share an Id make up one shape.
/// </summary>
public class Shape : GTFSEntity
{
    [Required]
    [FieldName("shape_id")]
    public string Id { get; set; } = string.Empty;

    [Required]
    [FieldName("shape_pt_lat")]
    public double Latitude { get; set; }

    [Required]
    [FieldName("shape_pt_lon")]
    public double Longitude { get; set; }

    [Required]
    [FieldName("shape_pt_sequence")]
    public int Sequence { get; set; }
}
