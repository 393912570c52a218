using Prireto.Integration.GTFS.Entities.Enumerations;
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain.API;

/// <summary>
/// http://www.siri-cz.eu/xsd/SIRIServiceInterface/v1.3/Siri.xsd
/// </summary>
public class MonitoredStopVisit
{
    /// <summary>
    /// MonitoringRef defaults to empty text; the journey is null until filled.
    /// </summary>
    public string MonitoringRef { get; set; } = string.Empty; // Identifies the Stop Monitoring Point of interest.
    public DateTimeOffset RecordedAtTime { get; set; }
    public MonitoredVehicleJourneyStop? MonitoredVehicleJourney { get; set; }
}
