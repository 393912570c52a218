/*
 * Maps the GTFS Realtime congestion level of a vehicle position onto MTCongestionLevel.
 */
using TransitRealtime;

namespace Prireto.Integration.GTFS.Domain.RealTimeExtensions;

public static class CongestionLevelExtensions
{
    public static MTCongestionLevel ToMTCongestionLevel(this VehiclePosition.Types.CongestionLevel thisItem)
    {
        // Each of the five named levels maps to its counterpart. Any other numeric value falls
        // back to UnknownCongestionLevel.
        return thisItem switch
        {
            VehiclePosition.Types.CongestionLevel.UnknownCongestionLevel => MTCongestionLevel.UnknownCongestionLevel,
            VehiclePosition.Types.CongestionLevel.RunningSmoothly => MTCongestionLevel.RunningSmoothly,
            VehiclePosition.Types.CongestionLevel.StopAndGo => MTCongestionLevel.StopAndGo,
            VehiclePosition.Types.CongestionLevel.Congestion => MTCongestionLevel.Congestion,
            VehiclePosition.Types.CongestionLevel.SevereCongestion => MTCongestionLevel.SevereCongestion,
            _ => MTCongestionLevel.UnknownCongestionLevel,
        };
    }
}
