/*
 * Congestion levels 0 to 4; the default value is UnknownCongestionLevel.
 */
namespace Prireto.Integration.GTFS.Domain;

public enum MTCongestionLevel
{
    UnknownCongestionLevel = 0,
    RunningSmoothly = 1,
    StopAndGo = 2,
    Congestion = 3,
    SevereCongestion = 4
}
