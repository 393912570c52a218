/*
 * Stop monitoring service delivery: producer reference, a status defaulting to true, response
 * timestamp and an optional stop monitoring delivery.
 */
namespace Prireto.Integration.GTFS.Domain.API;

/// <summary>
/// https://github.com/SIRI-CEN/SIRI/blob/master/xsd/siri_model/siri_stop-monitoring_service.xsd
/// </summary>
public class ServiceDeliveryStop
{
    public string ProducerRef { get; set; } = string.Empty;
    public bool Status { get; set; } = true;
    public DateTimeOffset ResponseTimestamp { get; set; }
    public StopMonitoringDelivery? StopMonitoringDelivery { get; set; }
}
