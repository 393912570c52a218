namespace Prireto.Integration.GTFS.Domain.API;

/// <summary>
/// ServiceDelivery is created on construction, so a new reply never serializes a null delivery.
/// </summary>
public class GtfsStop
{
    /// <summary>
    /// Service Delivery
    /// </summary>
    public ServiceDeliveryStop ServiceDelivery { get; set; } = new();
}
