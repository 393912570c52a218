/*
 * Top of a vehicle monitoring payload: a version string plus an optional service delivery.
 */
namespace Prireto.Integration.GTFS.Domain.API;

public class GtfsVehicle
{
    public string Version { get; set; } = string.Empty;

    /// <summary>
    /// Service Delivery
    /// </summary>
    public ServiceDeliveryVehicle? ServiceDelivery { get; set; }
}
