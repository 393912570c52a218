/*
 * Binds one trips row: trip_id, route_id and service_id must be columns, while shape_id may be
 * missing; an empty shape_id cell reads as "" rather than null.
 */
using Prireto.Integration.GTFS.Attributes;

namespace Prireto.Integration.GTFS.Entities;

/// <summary>
/// One row of trips.txt.
/// </summary>
public class Trip : GTFSEntity
{
    [Required]
    [FieldName("trip_id")]
    public string? Id { get; set; }

    [Required]
    [FieldName("route_id")]
    public string? RouteId { get; set; }

    [Required]
    [FieldName("service_id")]
    public string? ServiceId { get; set; }

    [FieldName("shape_id")]
    public string? ShapeId { get; set; }
}
