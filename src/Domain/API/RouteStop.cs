using Prireto.Common.DataAccess.Domain;
using Prireto.Integration.GTFS.Interfaces;

namespace Prireto.Integration.GTFS.Domain.API;

/// <summary>
/// A trip stop partial represents detailed information about a stop on a specific trip.
/// </summary>
public class RouteStop : IStopWithProperties
{
    /// <summary>
    /// Direction is nullable and may stay null.
    /// </summary>
    public string StopId { get; set; } = string.Empty;

    public string StopName { get; set; } = string.Empty;

    public string? Direction { get; set; }

    /// <summary>
    /// Properties starts as an empty list, so callers can add to it without a null check.
    /// </summary>
    public IList<ObjectProperty> Properties { get; set; } = new List<ObjectProperty>();
}
