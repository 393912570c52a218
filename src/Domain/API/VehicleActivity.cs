/*
 * One vehicle observation: the time it was recorded and its monitored journey.
 */
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain.API;

public class VehicleActivity
{
    public DateTimeOffset RecordedAtTime { get; set; }
    public MonitoredVehicleJourneyVehicle MonitoredVehicleJourney { get; set; }
}
