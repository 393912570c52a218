/*
 * Carries one vehicle's agency, route, trip, stop, label, coordinates and time, and formats them
 * as one line of name-value pairs.
 */
using Prireto.Integration.GTFS.Domain.API;

namespace Prireto.Integration.GTFS.Domain.API;

public class VehiclePosition
{
    public string AgencyId { get; set; }
    public string RouteId { get; set; }
    public string TripId { get; set; }
    public long? TripKey { get; set; }
    public string StopId { get; set; }
    public string VehicleLabel { get; set; } = string.Empty;
    /// <summary>
    /// Starts non-null so ToString can read its coordinates directly; setting it to null makes
    /// ToString throw.
    /// </summary>
    public Location Location { get; set; } = new Location();
    public DateTime? Timestamp { get; set; }
    public string RouteType { get; set; }
    public bool IsActive { get; set; }

    public override string ToString()
    {
        // Null strings, TripKey and Timestamp print as empty text; Location prints as
        // [latitude:longitude].
        var output =
            $"{nameof(AgencyId)}: {AgencyId}, {nameof(RouteId)}: {RouteId}, {nameof(TripId)}: {TripId}, {nameof(TripKey)}: {TripKey}, {nameof(StopId)}: {StopId}, {nameof(VehicleLabel)}: {VehicleLabel}, {nameof(Location)}: [{Location.Latitude}:{Location.Longitude}], {nameof(Timestamp)}: {Timestamp}, {nameof(RouteType)}: {RouteType}, {nameof(IsActive)}: {IsActive}";
        return output;
    }
}
