/*
 * Holds one vehicle position in the domain model, built by
 * VehiclePositionExtensions.ToMTVehiclePosition from a feed message. The statuses are stored as
 * enums, and LabelDisplay works out a display label.
 */
namespace Prireto.Integration.GTFS.Domain;

public class MTVehiclePosition
{
    public string Version { get; set; }
    public MTVehicleStopStatus CurrentStatus { get; set; }
    public string? StopId { get; set; }
    public long? VehicleId { get; set; }
    public string? Label { get; set; }
    public string? LicensePlate { get; set; }
    public float Bearing { get; set; }
    public float Latitude { get; set; }
    public float Longitude { get; set; }
    public double Odometer { get; set; }
    public float Speed { get; set; }
    public string? TripId { get; set; }
    public string? TripRouteId { get; set; }
    public int? TripDirectionId { get; set; }
    public TimeOnly? TripStartTime { get; set; }
    public DateOnly? TripStartDate { get; set; }
    public long Timestamp { get; set; }
    public int? CurrentStopSequence { get; set; }
    public MTCongestionLevel CongestionLevel { get; set; }
    public MTOccupancyStatus OccupancyStatus { get; set; }
    public bool Active { get; set; }
    /// <summary>
    /// Uses the numeric vehicle id when there is one and otherwise falls back to Label. For
    /// example, VehicleId 1234 gives "1234". A null id with Label "Bus A" gives "Bus A", and a null
    /// id with Label null or "  " gives an empty string.
    /// </summary>
    public string LabelDisplay => VehicleId?.ToString()
                                  ?? (string.IsNullOrWhiteSpace(Label)
                                      ? string.Empty
                                      : Label);

    /// <summary>
    /// Version starts as an empty string, so it is never null unless a caller assigns null.
    /// </summary>
    public MTVehiclePosition()
    {
        Version = string.Empty;
    }
}
