/*
 * Binds one stop_times row: trip_id and stop_sequence must be columns of the file, and stop_id may
 * be absent, in which case it stays empty.
 */
using Prireto.Integration.GTFS.Attributes;

namespace Prireto.Integration.GTFS.Entities;

/// <summary>
/// One row of stop_times.txt.
/// </summary>
public class StopTime : GTFSEntity
{
    [Required]
    [FieldName("trip_id")]
    public string TripId { get; set; } = string.Empty;

    [FieldName("stop_id")]
    public string StopId { get; set; } = string.Empty;

    [Required]
    [FieldName("stop_sequence")]
    public int StopSequence { get; set; }
}
