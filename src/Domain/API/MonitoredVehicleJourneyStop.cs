/*
 * One vehicle journey as seen from a monitored stop. It gives route, operator, origin and
 * destination, direction, journey reference, vehicle, congestion and occupancy text, optional
 * location and bearing, and the call at that stop.
 */
using Prireto.Integration.GTFS.Entities.Enumerations;
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain.API;

/// <summary>
/// https://github.com/SIRI-CEN/SIRI/blob/master/xsd/siri_model/siri_stop-monitoring_service.xsd
/// </summary>
public class MonitoredVehicleJourneyStop
{
    public string RouteRef { get; set; } = string.Empty;
    public string PublishedRouteName { get; set; } = string.Empty;
    public string OperatorRef { get; set; } = string.Empty;
    public string OriginRef { get; set; } = string.Empty;
    public string OriginName { get; set; } = string.Empty;
    public string DestinationRef { get; set; } = string.Empty;
    public string DestinationName { get; set; } = string.Empty;
    public DirectionType DirectionRef { get; set; }
    public FramedVehicleJourneyRef? FramedVehicleJourneyRef { get; set; }
    /// <summary>
    /// Defaults to true, so a new journey counts as monitored unless something sets it otherwise.
    /// </summary>
    public bool Monitored { get; set; } = true;
    public string VehicleRef { get; set; } = string.Empty;
    public string InCongestion { get; set; }
    public VehicleLocation? VehicleLocation { get; set; }
    public double Bearing { get; set; }
    public string Occupancy { get; set; }
    /// <summary>
    /// Optional; holds the visit at the monitored stop itself.
    /// </summary>
    public MonitoredCallStop? MonitoredCall { get; set; }
}
