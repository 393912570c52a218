/*
 * Maps the GTFS Realtime occupancy status of a vehicle position onto MTOccupancyStatus.
 */
using TransitRealtime;

namespace Prireto.Integration.GTFS.Domain.RealTimeExtensions;

public static class OccupancyStatusExtensions
{
    /// <summary>
    /// All nine named statuses map to the MTOccupancyStatus member of the same name. Any other
    /// value falls back to NoDataAvailable, not Empty, so an unknown status never reads as an empty
    /// vehicle.
    /// </summary>
    public static MTOccupancyStatus ToMTOccupancyStatus(this VehiclePosition.Types.OccupancyStatus thisItem) =>
        thisItem switch
        {
            VehiclePosition.Types.OccupancyStatus.Empty => MTOccupancyStatus.Empty,
            VehiclePosition.Types.OccupancyStatus.ManySeatsAvailable => MTOccupancyStatus.ManySeatsAvailable,
            VehiclePosition.Types.OccupancyStatus.FewSeatsAvailable => MTOccupancyStatus.FewSeatsAvailable,
            VehiclePosition.Types.OccupancyStatus.StandingRoomOnly => MTOccupancyStatus.StandingRoomOnly,
            VehiclePosition.Types.OccupancyStatus.CrushedStandingRoomOnly => MTOccupancyStatus
                .CrushedStandingRoomOnly,
            VehiclePosition.Types.OccupancyStatus.Full => MTOccupancyStatus.Full,
            VehiclePosition.Types.OccupancyStatus.NotAcceptingPassengers => MTOccupancyStatus.NotAcceptingPassengers,
            VehiclePosition.Types.OccupancyStatus.NoDataAvailable => MTOccupancyStatus.NoDataAvailable,
            VehiclePosition.Types.OccupancyStatus.NotBoardable => MTOccupancyStatus.NotBoardable,
            _ => MTOccupancyStatus.NoDataAvailable,
        };
}
