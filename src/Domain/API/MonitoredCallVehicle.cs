/*
 * The call a monitored vehicle is making at its current stop. It gives stop identity, platform,
 * sequence, status text, optional remaining distance, wheelchair code, delays, the vehicle's
 * location at the stop, and aimed and optional expected times.
 */
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain.API;

public class MonitoredCallVehicle
{
    public string StopPointRef { get; set; } = string.Empty;
    public string StopPointName { get; set; }
    public string StopPointPlatformCode { get; set; }
    public string StopPointPlatformName { get; set; }
    public int StopSequence { get; set; }
    public string VehicleStopStatus { get; set; }
    /// <summary>
    /// Nullable, so an unknown distance stays distinct from a distance of zero.
    /// </summary>
    public double? RemainingDistance { get; set; }
    public int WheelchairBoarding { get; set; }
    public string StopScheduleRelationship { get; set; }
    public int ArrivalDelay { get; set; }
    public int DepartureDelay { get; set; }
    public VehicleLocation VehicleLocationAtStop { get; set; }
    public DateTimeOffset AimedArrivalTime { get; set; }
    public DateTimeOffset? ExpectedArrivalTime { get; set; }
    public DateTimeOffset AimedDepartureTime { get; set; }
    public DateTimeOffset? ExpectedDepartureTime { get; set; }
}
