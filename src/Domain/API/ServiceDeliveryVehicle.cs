/*
 * Vehicle monitoring service delivery: producer reference, a status defaulting to true, response
 * timestamp and an optional list of vehicle monitoring deliveries.
 */
namespace Prireto.Integration.GTFS.Domain.API;

/// <summary>
/// https://github.com/SIRI-CEN/SIRI/blob/master/xsd/siri_model/siri_vehicle-monitoring_service.xsd
/// </summary>
public class ServiceDeliveryVehicle
{
    public string ProducerRef { get; set; } = string.Empty;
    public bool Status { get; set; } = true;
    public DateTimeOffset ResponseTimestamp { get; set; }
    public IList<VehicleMonitoringDelivery>? VehicleMonitoringDelivery { get; set; }
}
