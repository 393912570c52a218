/*
 * Flat record of one vehicle position, with the vehicle, position, trip and status data side by
 * side in a single object. Trip fields are nullable and so can be missing, while position values
 * are plain numbers that stay zero when nothing is written to them. Current, occupancy and
 * congestion status are held as text, not enums.
 */
namespace Prireto.Integration.GTFS.Domain.AVMSChecker;

public class VehiclePositionCache
{
    public Guid Id { get; set; }
    public long? RealtimeFeedId { get; set; }
    public long VehicleId { get; set; }
    public string VehicleLabel { get; set; } = string.Empty;
    public string VehicleLicensePlate { get; set; } = string.Empty;
    public string? StopId { get; set; }
    public float PositionLatitude { get; set; }
    public float PositionLongitude { get; set; }
    public float PositionBearing { get; set; }
    public double PositionOdometer { get; set; }
    public float PositionSpeed { get; set; }
    public string? TripId { get; set; }
    public string? TripRouteId { get; set; }
    public int? TripDirectionId { get; set; }
    /// <summary>
    /// The trip start date and time use DateOnly and TimeOnly, and both stay null when the trip
    /// does not supply them.
    /// </summary>
    public DateOnly? TripStartDate { get; set; }
    public TimeOnly? TripStartTime { get; set; }
    public long? Timestamp { get; set; }
    public int? CurrentStopSequence { get; set; }
    public string CurrentStatus { get; set; } = string.Empty;
    public string OccupancyStatus { get; set; } = string.Empty;
    public string CongestionLevel { get; set; } = string.Empty;
    /// <summary>
    /// Active and Version are set by whatever code fills this record; nothing here sets them.
    /// </summary>
    public bool Active { get; set; }
    public string Version { get; set; } = string.Empty;
}
