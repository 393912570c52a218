/*
 * Flat record of one trip's call at one stop. It joins agency, route, trip and stop identifiers
 * with scheduled (aimed) arrival and departure times, optional real-time (expected) times and
 * optional delays.
 */
namespace Prireto.Integration.GTFS.Domain.API;

public class ConnectionRoute
{
    public string AgencyId { get; set; } = string.Empty;
    public string AgencyName { get; set; } = string.Empty;
    public string RouteId { get; set; } = string.Empty;
    public string RouteShortName { get; set; } = string.Empty;
    public string RouteLongName { get; set; } = string.Empty;
    public int RouteType { get; set; }
    public string TripId { get; set; } = string.Empty;
    public string StopId { get; set; } = string.Empty;
    public int StopSequence { get; set; }
    /// <summary>
    /// Aimed times are time-of-day values with no date; expected times and delays are nullable,
    /// while aimed times always hold a value.
    /// </summary>
    public TimeOnly AimedArrivalTime { get; set; }
    public TimeOnly AimedDepartureTime { get; set; }
    public TimeOnly? ExpectedArrivalTime { get; set; }
    public TimeOnly? ExpectedDepartureTime { get; set; }
    public int? ArrivalDelay { get; set; }
    public int? DepartureDelay { get; set; }

    /// <summary>
    /// Writes every property as name: value pairs; nullable values that are null appear as empty
    /// text after the colon.
    /// </summary>
    public override string ToString() => $"{nameof(AgencyId)}: {AgencyId}, {nameof(AgencyName)}: {AgencyName}, {nameof(RouteId)}: {RouteId}, {nameof(RouteShortName)}: {RouteShortName}, {nameof(RouteLongName)}: {RouteLongName}, {nameof(RouteType)}: {RouteType}, {nameof(TripId)}: {TripId}, {nameof(StopId)}: {StopId}, {nameof(StopSequence)}: {StopSequence}, {nameof(AimedArrivalTime)}: {AimedArrivalTime}, {nameof(AimedDepartureTime)}: {AimedDepartureTime}, {nameof(ExpectedArrivalTime)}: {ExpectedArrivalTime}, {nameof(ExpectedDepartureTime)}: {ExpectedDepartureTime}, {nameof(ArrivalDelay)}: {ArrivalDelay}, {nameof(DepartureDelay)}: {DepartureDelay}";
}
