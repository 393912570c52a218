/*
 * Longitude and latitude pair. The empty constructor leaves both at zero. The other constructor
 * takes longitude first and then latitude, so swapping the arguments misplaces the point.
 */
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain.API;

/// <summary>
/// https://github.com/SIRI-CEN/SIRI/blob/master/xsd/siri_model/siri_stop-monitoring_service.xsd
/// </summary>
public class VehicleLocation
{
    public double Longitude { get; set; }
    public double Latitude { get; set; }

    public VehicleLocation() {}

    public VehicleLocation(double longitude, double latitude)
    {
        Longitude = longitude;
        Latitude = latitude;
    }
}
