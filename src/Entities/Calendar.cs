using Prireto.Integration.GTFS.Attributes;

namespace Prireto.Integration.GTFS.Entities;

/// <summary>
/// One row of calendar.txt.
/// </summary>
public class Calendar : GTFSEntity
{
    [Required]
    [FieldName("service_id")]
    public string ServiceId { get; set; } = string.Empty;
}
