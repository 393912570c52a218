/*
 * Reports a cancelled stop visit. It names the monitoring point, the recording time, direction and
 * route, and optionally gives the framed reference of the vehicle journey concerned.
 */
using Prireto.Integration.GTFS.Entities.Enumerations;
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain.API;

/// <summary>
/// http://www.siri-cz.eu/xsd/SIRIServiceInterface/v1.3/Siri.xsd
/// </summary>
public class MonitoredStopVisitCancellation
{
    public string MonitoringRef { get; set; } = string.Empty;
    public DateTimeOffset RecordedAtTime { get; set; }
    public DirectionType DirectionRef { get; set; }
    public string RouteRef { get; set; } = string.Empty;
    public FramedVehicleJourneyRef? FramedVehicleJourneyRef { get; set; }
}
