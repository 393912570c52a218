/*
 * One service alert: optional agency, route, route type, trip and stop scopes, start and end as
 * text, cause, effect, and header and description texts.
 */
namespace Prireto.Integration.GTFS.Domain.API;

public class ServiceAlert
{
    public string? AgencyId { get; set; }
    public string? RouteId { get; set; }
    public string? RouteType { get; set; }
    public string? TripId { get; set; }
    public string? StopId { get; set; }
    public string? Start { get; set; }
    public string? End { get; set; }
    public string? Cause { get; set; }
    public string? Effect { get; set; }
    public string? HeaderText { get; set; }
    public string? DescriptionText { get; set; }
}
