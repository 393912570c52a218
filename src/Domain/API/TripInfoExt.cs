/*
 * Summary of one trip, joined with its route details and its first and last stops. UpdateFrom
 * fills it column by column from a single database row.
 */
using Prireto.Common.Core.Extensions;
using System.Data.Common;

namespace Prireto.Integration.GTFS.Domain.API;

public class TripInfoExt
{
    public string TripId { get; set; } = string.Empty;

    public string RouteId { get; set; } = string.Empty;

    public string? TripName { get; set; }

    public string? BikesAllowed { get; set; }

    public string? TripHeadsign { get; set; }

    /// <summary>
    /// The block identifier is read as a long, while the other identifiers are strings.
    /// </summary>
    public long BlockId { get; set; }

    public string AgencyId { get; set; } = string.Empty;

    public string? RouteShortName { get; set; }

    public string? RouteLongName { get; set; }

    public string? RouteColor { get; set; }

    public string? RouteTextColor { get; set; }

    public string? RouteDescription { get; set; }

    public int FirstStopSequence { get; set; }

    public string FirstStopId { get; set; } = string.Empty;

    /// <summary>
    /// The first departure and last arrival are held as text that GetTimeSpanAsString produces from
    /// time-span columns.
    /// </summary>
    public string? FirstDepartureTime { get; set; }

    public string? FirstStopStopName { get; set; }

    public int LastStopSequence { get; set; }

    public string LastStopId { get; set; } = string.Empty;

    public string? LastArrivalTime { get; set; }

    public string? LastStopStopName { get; set; }


    /// <summary>
    /// Overwrites every property from the current row and reads each value by its snake_case column
    /// name. The query's column names must match these names exactly for each value to reach the
    /// right property.
    /// </summary>
    public void UpdateFrom(System.Data.IDataRecord dataRecord)
    {
        TripId = dataRecord.GetString("trip_id");
        RouteId = dataRecord.GetString("route_id");
        TripName = dataRecord.GetString("trip_name");
        BikesAllowed = dataRecord.GetString("bikes_allowed");
        TripHeadsign = dataRecord.GetString("trip_headsign");
        BlockId = dataRecord.GetLong("block_id");
        AgencyId = dataRecord.GetString("agency_id");
        RouteShortName = dataRecord.GetString("route_short_name");
        RouteLongName = dataRecord.GetString("route_long_name");
        RouteColor = dataRecord.GetString("route_color");
        RouteTextColor = dataRecord.GetString("route_text_color");
        RouteDescription = dataRecord.GetString("route_description");

        // The first-stop and last-stop groups read parallel columns, so one row carries both ends
        // of the trip.
        FirstStopSequence = dataRecord.GetInteger("first_stop_sequence");
        FirstStopId = dataRecord.GetString("first_stop_id");
        // Both time columns go through GetTimeSpanAsString, so they arrive as text rather than as
        // TimeOnly values.
        FirstDepartureTime = dataRecord.GetTimeSpanAsString("first_departure_time");
        FirstStopStopName = dataRecord.GetString("first_stop_stop_name");

        LastStopSequence = dataRecord.GetInteger("last_stop_sequence");
        LastStopId = dataRecord.GetString("last_stop_id");
        LastArrivalTime = dataRecord.GetTimeSpanAsString("last_arrival_time");
        LastStopStopName = dataRecord.GetString("last_stop_stop_name");
    }
}
