/*
 * Position of a vehicle relative to its stop; the default is IncomingAt.
 */
namespace Prireto.Integration.GTFS.Domain;

public enum MTVehicleStopStatus
{
    IncomingAt = 0,
    StoppedAt = 1,
    InTransitTo = 2
}
