using Prireto.Integration.GTFS.Attributes;

namespace Prireto.Integration.GTFS.Entities;

/// <summary>
/// One row of frequencies.txt.
/// </summary>
public class Frequency : GTFSEntity
{
    [Required]
    [FieldName("trip_id")]
    public string TripId { get; set; } = string.Empty;
}
