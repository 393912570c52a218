/*
 * Immutable input for a transfer: vehicle label, route, stop and arrival time.
 */
namespace Prireto.Integration.GTFS.Domain.API;

public record TransferParam(string VehicleLabel, string RouteId, string StopId, TimeSpan ArrivalTime);
