/*
 * The call at one monitored stop: stop reference and name, whether the vehicle is at the stop,
 * integer delays, and aimed and expected arrival and departure times with offsets.
 */
namespace Prireto.Integration.GTFS.Domain.API;

/// <summary>
/// https://github.com/SIRI-CEN/SIRI/blob/master/xsd/siri_model/siri_stop-monitoring_service.xsd
/// </summary>
public class MonitoredCallStop
{
    public string StopScheduleRelationship { get; set; }
    public string StopPointRef { get; set; } = string.Empty;
    public string StopPointName { get; set; }
    public bool VehicleAtStop { get; set; }
    public int ArrivalDelay { get; set; }
    public int DepartureDelay { get; set; }
    public DateTimeOffset AimedArrivalTime { get; set; }
    /// <summary>
    /// Expected times may be null, but aimed times always hold a value.
    /// </summary>
    public DateTimeOffset? ExpectedArrivalTime { get; set; }
    public DateTimeOffset AimedDepartureTime { get; set; }
    public DateTimeOffset? ExpectedDepartureTime { get; set; }
}
