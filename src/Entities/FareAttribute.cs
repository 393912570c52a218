using Prireto.Integration.GTFS.Attributes;

namespace Prireto.Integration.GTFS.Entities;

/// <summary>
/// One row of fare_attributes.txt.
/// </summary>
public class FareAttribute : GTFSEntity
{
    [Required]
    [FieldName("fare_id")]
    public string? FareId { get; set; }
}
