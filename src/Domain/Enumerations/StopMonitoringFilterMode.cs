/*
 * Filter modes for stop monitoring; None is the only value defined.
 */
namespace Prireto.Integration.GTFS.Domain.Enumerations;

public enum StopMonitoringFilterMode
{
    None
}
