using Prireto.Common.DataAccess.Domain;
using Prireto.Integration.GTFS.Interfaces;

namespace Prireto.Integration.GTFS.Domain.API;

/// <summary>
/// A trip stop partial represents detailed information about a stop on a specific trip.
/// </summary>
public class ShapeJourneyStopStop : IStopWithProperties
{
    public string StopId { get; set; } = string.Empty;

    public string StopName { get; set; } = string.Empty;

    public int Sequence { get; set; }

    public double Latitude { get; set; }

    public double Longitude { get; set; }

    /// <summary>
    /// These three flags default to false.
    /// </summary>
    public bool HasPassed { get; set; }

    public bool IsSkipped { get; set; }

    public bool IsReplacement { get; set; }

    /// <summary>
    /// Properties starts empty, never null.
    /// </summary>
    public IList<ObjectProperty> Properties { get; set; } = new List<ObjectProperty>();
}
