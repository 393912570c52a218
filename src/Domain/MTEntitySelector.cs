namespace Prireto.Integration.GTFS.Domain;

/// <summary>
/// Domain form of one entity an alert informs about; absent fields stay null.
/// </summary>
public class MTEntitySelector
{
    public string AlertId { get; set; } = string.Empty;
    public MTAlert? Alert { get; set; }
    public string? AgencyId { get; set; }
    public string? RouteId { get; set; }
    public string? RouteType { get; set; }
    public string? StopId { get; set; }
    public string? TripId { get; set; }
    public string? TripRouteId { get; set; }
    public int? TripDirectionId { get; set; }
    public TimeOnly? TripStartTime { get; set; }
    public DateOnly? TripStartDate { get; set; }
    public string? TripScheduleRelationship { get; set; }
}
