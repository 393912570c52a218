/*
 * Holds one operator's settings as plain properties. Nothing here validates them, so unset strings
 * stay null and unset flags stay false. FilterMode starts as StopMonitoringFilterMode.None, its
 * zero member.
 */
using Prireto.Integration.GTFS.Domain.Enumerations;

namespace Prireto.Integration.GTFS.Domain;

/// <summary>
/// One operator's section of appsettings.json: feed locations, authorization and options.
/// </summary>
public class GTFSOperatorSettings
{
    public string? ServiceName { get; set; }
    public string? StaticFeedUrl { get; set; }
    public string? VehiclePositionUrl { get; set; }
    public string? TripUpdatesUrl { get; set; }
    public string? AlertsUrl { get; set; }
    public bool UseAuthorization { get; set; }
    public string? ApiKey { get; set; }
    public string? Username { get; set; }
    public string? Password { get; set; }
    public bool UseTripHeadsignAsRouteName { get; set; }
    public string? RouteType { get; set; }
    public string? OneDirectionDescription { get; set; }
    public string? OppositeDirectionDescription { get; set; }
    /// <summary>
    /// The time zone is kept as text and is not converted here.
    /// </summary>
    public string? TimeZoneInfo { get; set; }
    public bool DetectDetour { get; set; }
    public bool ModifyStopName { get; set; }
    public bool UseTtsStopName { get; set; }
    public string? FilteredAgency { get; set; }
    public bool HasCrossAgencyTransfer { get; set; }
    /// <summary>
    /// UseLocalStaticFeed and LocalStaticFeedPath are separate properties, and nothing in this
    /// class checks that they agree.
    /// </summary>
    public bool UseLocalStaticFeed { get; set; }
    public string? LocalStaticFeedPath { get; set; }
    public StopMonitoringFilterMode FilterMode { get; set; }
    public bool UpdateRouteShortcut { get; set; }
}
