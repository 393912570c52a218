/*
 * Maps the GTFS Realtime stop status of a vehicle onto MTVehicleStopStatus.
 */
using TransitRealtime;

namespace Prireto.Integration.GTFS.Domain.RealTimeExtensions;

public static class VehicleStopStatusExtensions
{
    public static MTVehicleStopStatus ToMTVehicleStopStatus(
        this VehiclePosition.Types.VehicleStopStatus thisItem)
    {
        // The three named statuses map one to one. Any other value falls back to InTransitTo, not
        // to a separate unknown status.
        return thisItem switch
        {
            VehiclePosition.Types.VehicleStopStatus.IncomingAt => MTVehicleStopStatus.IncomingAt,
            VehiclePosition.Types.VehicleStopStatus.StoppedAt => MTVehicleStopStatus.StoppedAt,
            VehiclePosition.Types.VehicleStopStatus.InTransitTo => MTVehicleStopStatus.InTransitTo,
            _ => MTVehicleStopStatus.InTransitTo,
        };
    }
}
