/*
 * Adds a list of strings, ConsistLrv, to a vehicle position; it starts empty.
 */
namespace Prireto.Integration.GTFS.Domain.API;

public class TrainPosition : VehiclePosition
{
    public IList<string> ConsistLrv { get; set; } = [];
}
