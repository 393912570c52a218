/*
 * Links a trip to a destination stop by its identifier and name.
 */
namespace Prireto.Integration.GTFS.Domain.API;

public class RouteDestination
{
    public string TripId { get; set; } = string.Empty;
    public string StopId { get; set; } = string.Empty;
    public string StopName { get; set; } = string.Empty;
}
