/*
 * One later stop on a vehicle's journey. It has the same stop, platform, sequence, distance, delay
 * and timing fields as the current call, but no vehicle status or location.
 */
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain.API;

public class OnwardCall
{
    public string StopPointRef { get; set; } = string.Empty;
    public string StopPointName { get; set; }
    public string StopPointPlatformCode { get; set; }
    public string StopPointPlatformName { get; set; }
    public int StopSequence { get; set; }
    /// <summary>
    /// Nullable, so an unknown distance stays distinct from zero.
    /// </summary>
    public double? RemainingDistance { get; set; }
    public int WheelchairBoarding { get; set; }
    public string StopScheduleRelationship { get; set; }
    public int ArrivalDelay { get; set; }
    public int DepartureDelay { get; set; }
    public DateTimeOffset AimedArrivalTime { get; set; }
    public DateTimeOffset? ExpectedArrivalTime { get; set; }
    public DateTimeOffset AimedDepartureTime { get; set; }
    public DateTimeOffset? ExpectedDepartureTime { get; set; }
}
