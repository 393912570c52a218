/*
 * Holds geometry, time and lookup helpers for static feed entities. Each lookup scans its sequence
 * linearly. Get for trips and stops returns the first match or null. The shape and stop time
 * helpers return lazy filtered sequences that scan again on every enumeration.
 */
using Prireto.Integration.GTFS.Entities;

namespace Prireto.Integration.GTFS.Extensions;

public static class Extensions
{
    private const double EarthRadiusInMeter = 6371000d;

    /// <summary>
    /// Great-circle distance between two points in degrees, in metres.
    /// </summary>
    public static double DistanceInMeter(double latitude1, double longitude1, double latitude2, double longitude2)
    {
        // This is the haversine formula, where a is the squared half-chord. For points 1° of
        // latitude apart on the same longitude, a = sin²(0.5°), and the result is about 111,195 m.
        var dLat = double.DegreesToRadians(latitude2 - latitude1);
        var dLon = double.DegreesToRadians(longitude2 - longitude1);
        var a = Math.Pow(Math.Sin(dLat / 2), 2)
                + Math.Cos(double.DegreesToRadians(latitude1)) * Math.Cos(double.DegreesToRadians(latitude2))
                * Math.Pow(Math.Sin(dLon / 2), 2);
        return 2 * EarthRadiusInMeter * Math.Asin(Math.Sqrt(a));
    }

    /// <summary>
    /// Null stays null; hours past 24 wrap, so 25:10:00 gives 01:10.
    /// </summary>
    public static TimeOnly? ToTimeOnly(this TimeOfDay? time) =>
        time is { } t ? new TimeOnly(t.Hours % 24, t.Minutes, t.Seconds) : null;

    public static Trip? Get(this IEnumerable<Trip> trips, string id) => trips.FirstOrDefault(t => t.Id == id);

    public static Stop? Get(this IEnumerable<Stop> stops, string id) => stops.FirstOrDefault(s => s.Id == id);

    /// <summary>
    /// All points of one shape.
    /// </summary>
    public static IEnumerable<Shape> Get(this IEnumerable<Shape> shapes, string shapeId) =>
        shapes.Where(s => s.Id == shapeId);

    public static IEnumerable<StopTime> GetForTrip(this IEnumerable<StopTime> stopTimes, string tripId) =>
        stopTimes.Where(s => s.TripId == tripId);
}
