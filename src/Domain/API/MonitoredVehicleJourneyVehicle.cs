/*
 * One vehicle's journey in vehicle monitoring output. It gives route and trip details with
 * colours, type and headsign, plus direction, operator, origin and destination, vehicle reference
 * and bike policy. It also holds the current location, the current call and the list of onward
 * calls.
 */
using Prireto.Integration.GTFS.Entities.Enumerations;
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain.API;

public class MonitoredVehicleJourneyVehicle
{
    public string RouteRef { get; set; } = string.Empty;
    public string RouteName { get; set; } = string.Empty;
    public string RouteColor { get; set; } = string.Empty;
    public string RouteTextColor { get; set; } = string.Empty;
    /// <summary>
    /// Route type is held as text here, unlike the integer route type on Route and ConnectionRoute.
    /// </summary>
    public string RouteType { get; set; } = string.Empty;
    public string TripRef { get; set; } = string.Empty;
    public string TripHeadSign { get; set; } = string.Empty;
    public DirectionType DirectionRef { get; set; }
    public string TripScheduleRelationship { get; set; }  // the possible values in this list are the same as for the stop_schedule_relationship field https://developers.google.com/transit/gtfs-realtime/reference/
    public string OperatorRef { get; set; } = string.Empty;
    public string OriginRef { get; set; } = string.Empty;
    public string OriginName { get; set; } = string.Empty;
    public string DestinationRef { get; set; } = string.Empty;
    public string DestinationName { get; set; } = string.Empty;
    public string VehicleRef { get; set; } = string.Empty;
    public string BikesAllowed { get; set; } // BIKES_ALLOWED (Bicycles allowed (Please add details in NOTE field)) Possible values: NOT_AVAILABLE,NO_BIKES_ALLOWED,BIKES_ALLOWED
    public VehicleLocation VehicleLocation { get; set; }
    public MonitoredCallVehicle MonitoredCall { get; set; }
    /// <summary>
    /// Onward calls are the stops after the current call; OnwardCalls wraps them in a single
    /// nullable list.
    /// </summary>
    public OnwardCalls OnwardCalls { get; set; }
}
