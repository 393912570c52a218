/*
 * Binds one routes row: the file must have a route_id column, and agency_id may be absent.
 */
using Prireto.Integration.GTFS.Attributes;

namespace Prireto.Integration.GTFS.Entities;

/// <summary>
/// One row of routes.txt.
/// </summary>
public class Route : GTFSEntity
{
    [Required]
    [FieldName("route_id")]
    public string Id { get; set; } = string.Empty;

    [FieldName("agency_id")]
    public string AgencyId { get; set; } = string.Empty;
}
