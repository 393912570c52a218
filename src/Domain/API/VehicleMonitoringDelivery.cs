/*
 * Wraps a nullable list of vehicle activities; unlike OnwardCalls, the parameterless constructor
 * leaves it null.
 */
namespace Prireto.Integration.GTFS.Domain.API;

public class VehicleMonitoringDelivery
{
    public VehicleMonitoringDelivery() {}

    public VehicleMonitoringDelivery(IList<VehicleActivity>? vehicleActivities)
    {
        VehicleActivity = vehicleActivities;
    }

    public IList<VehicleActivity>? VehicleActivity { get; set; }
}
