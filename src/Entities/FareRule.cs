/*
 * Maps one fare_rules.txt row; both feed filters keep it by its route ID.
 */
using Prireto.Integration.GTFS.Attributes;

namespace Prireto.Integration.GTFS.Entities;

/// <summary>
/// One row of fare_rules.txt.
/// </summary>
public class FareRule : GTFSEntity
{
    [Required]
    [FieldName("fare_id")]
    public string? FareId { get; set; }

    /// <summary>
    /// A null route ID makes both filters drop the rule.
    /// </summary>
    [FieldName("route_id")]
    public string? RouteId { get; set; }
}
