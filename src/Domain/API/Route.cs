/*
 * Describes one transit route: identifiers, short and long names, description, integer type, link,
 * colours, sort order, continuous pickup and drop-off settings, and a shortcut.
 */
namespace Prireto.Integration.GTFS.Domain.API;

public class Route
{
    public string RouteId { get; set; } = string.Empty;

    public string AgencyId { get; set; } = string.Empty;

    public string RouteShortName { get; set; } = string.Empty;

    public string RouteLongName { get; set; } = string.Empty;

    public string RouteDesc { get; set; } = string.Empty;

    public int RouteType { get; set; }

    public string RouteUrl { get; set; }

    public string RouteColor { get; set; } = string.Empty;

    public string RouteTextColor { get; set; } = string.Empty;

    /// <summary>
    /// Sort order is held as text rather than as a number.
    /// </summary>
    public string RouteSortOrder { get; set; }

    public string ContinuousPickup { get; set; }

    public string ContinuousDropOff { get; set; }

    public string Shortcut { get; set; }

    /// <summary>
    /// Writes every property as name: value pairs; any property that is unset and has no
    /// initializer prints as empty text.
    /// </summary>
    public override string ToString() => $"{nameof(RouteId)}: {RouteId}, {nameof(AgencyId)}: {AgencyId}, {nameof(RouteShortName)}: {RouteShortName}, {nameof(RouteLongName)}: {RouteLongName}, {nameof(RouteDesc)}: {RouteDesc}, {nameof(RouteType)}: {RouteType}, {nameof(RouteUrl)}: {RouteUrl}, {nameof(RouteColor)}: {RouteColor}, {nameof(RouteTextColor)}: {RouteTextColor}, {nameof(RouteSortOrder)}: {RouteSortOrder}, {nameof(ContinuousPickup)}: {ContinuousPickup}, {nameof(ContinuousDropOff)}: {ContinuousDropOff}, {nameof(Shortcut)}: {Shortcut}";
}
