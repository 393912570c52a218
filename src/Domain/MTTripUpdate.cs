/*
 * Holds one trip update in the domain model: vehicle identity, trip identity, schedule
 * relationship, stop time updates, timestamp, version and an optional modified trip reference.
 * TripUpdateExtensions.ToMTTripUpdate fills it from a feed message, and Merge builds a new
 * instance from an MTTripUpdateGroup.
 */
#pragma warning disable 8602
#pragma warning disable 8603

namespace Prireto.Integration.GTFS.Domain;

public sealed class MTTripUpdate
{
    public string Id { get; set; } = string.Empty;
    public long? VehicleId { get; set; }
    public string? VehicleLabel { get; set; }
    public string? VehicleLicensePlate { get; set; }
    public string? TripId { get; set; }
    public string? TripRouteId { get; set; }
    public int? TripDirectionId { get; set; }
    public TimeOnly? TripStartTime { get; set; }
    public DateOnly? TripStartDate { get; set; }
    public MTScheduleRelationship ScheduleRelationship { get; set; }
    public IList<MTStopTimeUpdate> StopTimeUpdates { get; set; }
    public long Timestamp { get; set; }
    public string Version { get; set; }
    public bool Active { get; set; }
    /// <summary>
    /// Set only when the source trip carries a modified trip, and in that case TripId holds the
    /// affected trip id.
    /// </summary>
    public ModifiedTripReference? ModifiedTrip { get; set; }

    /// <summary>
    /// StopTimeUpdates and Version start non-null, so a new instance never has a null list or a
    /// null version string.
    /// </summary>
    public MTTripUpdate()
    {
        StopTimeUpdates = new List<MTStopTimeUpdate>();
        Version = string.Empty;
    }
}
