/*
 * Longitude and latitude pair; bearing and speed are held in memory, but JsonIgnore keeps them out
 * of JSON.
 */
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain.API;

public class Location
{
    public double Longitude { get; set; }
    public double Latitude { get; set; }

    [JsonIgnore]
    public double Bearing { get; set; }

    [JsonIgnore]
    public double Speed { get; set; }
}
