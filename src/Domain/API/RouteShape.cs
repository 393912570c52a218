/*
 * Drawable path of one route: route and trip identifiers, names, shortcut, colour, shape
 * identifier, and a list of shape points that starts empty.
 */
using Prireto.Common.Core;

namespace Prireto.Integration.GTFS.Domain.API;

public class RouteShape
{
    public string RouteId { get; set; } = string.Empty;

    public string RouteName { get; set; } = string.Empty;

    public string ShortName { get; set; } = string.Empty;

    public string Shortcut { get; set; } = string.Empty;

    public string Color { get; set; } = string.Empty;

    public string TripId { get; set; } = string.Empty;

    public string ShapeId { get; set; } = string.Empty;

    public List<ShapePoint> Points { get; set; } = [];
}
