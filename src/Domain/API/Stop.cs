/*
 * One stop as the API exposes it: identifier, code, names, description, coordinates, zone, link,
 * location type, parent station, timezone, wheelchair code, level and platform.
 */
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain.API;

public class Stop
{
    public string StopId { get; set; } = string.Empty;
    public string? StopCode { get; set; }
    public string? StopName { get; set; }
    public string? TtsStopName { get; set; }
    /// <summary>
    /// Excluded from JSON, so only StopName and TtsStopName appear in serialized output.
    /// </summary>
    [JsonIgnore]
    public string? OriginalStopName { get; set; }
    public string? StopDesc { get; set; }
    public double StopLat { get; set; }
    public double StopLon { get; set; }
    public string? ZoneId { get; set; }
    public string? StopUrl { get; set; }
    public string? LocationType { get; set; }
    public string? ParentStation { get; set; }
    public string? StopTimezone { get; set; }
    public int? WheelchairBoarding { get; set; }
    public string? LevelId { get; set; }
    public string? PlatformCode { get; set; }
}
