namespace Prireto.Integration.GTFS.Domain.API;

public class VehicleMonitoring
{
    /// <summary>
    /// GTFS header
    /// </summary>
    public GtfsVehicle Gtfs { get; set; } = new();
}
