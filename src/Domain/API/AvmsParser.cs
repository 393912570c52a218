/*
 * Carries one response's pieces as a single object: a route, a stop held under MapData, a list of
 * service alerts held under Detour, and a list of connection routes.
 */
namespace Prireto.Integration.GTFS.Domain.API;

public class AvmsParser
{
    public Route Route { get; set; }
    public Stop MapData { get; set; }
    public IList<ServiceAlert> Detour { get; set; }
    public IList<ConnectionRoute> ConnectionRoutes { get; set; }
}
