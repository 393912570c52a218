/*
 * Binds one stops row: stop_id must be a column, and without stop_lat or stop_lon columns the
 * coordinates keep their default of 0.
 */
using Prireto.Integration.GTFS.Attributes;

namespace Prireto.Integration.GTFS.Entities;

/// <summary>
/// One row of stops.txt.
/// </summary>
public class Stop : GTFSEntity
{
    [Required]
    [FieldName("stop_id")]
    public string Id { get; set; } = string.Empty;

    [FieldName("stop_lat")]
    public double Latitude { get; set; }

    [FieldName("stop_lon")]
    public double Longitude { get; set; }
}
