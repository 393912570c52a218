/*
 * Route summary for a connection: a route reference plus optional short name, name and type, all
 * as text.
 */
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain.API;

public class VehicleMonitoringConnectionRoute
{
    public string RouteRef { get; set; } = string.Empty;
    public string? RouteShortName { get; set; }
    public string? RouteName { get; set; }
    public string? RouteType { get; set; }
}
