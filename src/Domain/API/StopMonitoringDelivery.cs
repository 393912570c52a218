/*
 * Stop monitoring delivery: version defaulting to "1.4", status defaulting to true, response
 * timestamp, and optional lists of stop visits and cancellations.
 */
namespace Prireto.Integration.GTFS.Domain.API;

public class StopMonitoringDelivery
{
    public string Version { get; set; } = "1.4";
    public bool Status { get; set; } = true;
    public DateTimeOffset ResponseTimestamp { get; set; }
    public IList<MonitoredStopVisit>? MonitoredStopVisit { get; set; }
    public IList<MonitoredStopVisitCancellation>? MonitoredStopVisitCancellation { get; set; }
}
