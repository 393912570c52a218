using Prireto.Integration.GTFS.Attributes;

namespace Prireto.Integration.GTFS.Entities;

/// <summary>
/// One row of calendar_dates.txt.
/// </summary>
public class CalendarDate : GTFSEntity
{
    [Required]
    [FieldName("service_id")]
    public string ServiceId { get; set; } = string.Empty;
}
