/*
 * One shape point of a trip: sequence, optional distance and coordinates; the trip key and
 * identifier are kept out of JSON.
 */
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain.API;

public class ShapeJourneyStopShape
{
    [JsonIgnore]
    public long TripPk { get; set; }
    [JsonIgnore]
    public string TripId { get; set; } = string.Empty;
    public int Sequence { get; set; }
    public double? Distance { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
}
