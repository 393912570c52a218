using Prireto.Common.DataAccess.Domain;
using Prireto.Integration.GTFS.Interfaces;

namespace Prireto.Integration.GTFS.Domain.API;

/// <summary>
/// A trip stop partial represents detailed information about a stop on a specific trip.
/// </summary>
public class TripStopInfo : IStopWithProperties
{
    public string StopId { get; set; } = string.Empty;

    public int StopSequence { get; set; }

    public string StopName { get; set; } = string.Empty;

    /// <summary>
    /// The time that the vehicle has to be in the stop location coordinates
    /// </summary>
    public TimeOnly ArrivalTime { get; set; }

    /// <summary>
    /// The time that the vehicle can start driving towards the next stop location
    /// </summary>
    public TimeOnly DepartureTime { get; set; }

    public string TripId { get; set; } = string.Empty;

    /// <summary>
    /// Properties starts as an empty list.
    /// </summary>
    public IList<ObjectProperty> Properties { get; set; } = new List<ObjectProperty>();
}
