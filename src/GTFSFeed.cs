/*
 * Holds every table of one static feed as a mutable list. Unlike IGTFSFeed, the properties have
 * public setters. Each list starts as an empty List, so callers can add rows straight away, as the
 * example program does.
 */
using Prireto.Integration.GTFS.Entities;
using Prireto.Integration.GTFS.Interfaces;

namespace Prireto.Integration.GTFS;

/// <summary>
/// The tables of one static feed; every list starts empty.
/// </summary>
public class GTFSFeed : IGTFSFeed
{
    /// <summary>
    /// Agencies stays empty unless a caller reads agency.txt into it; the example program reads
    /// only trips, stop times, stops and shapes.
    /// </summary>
    public IList<Agency> Agencies { get; set; } = new List<Agency>();
    public IList<Route> Routes { get; set; } = new List<Route>();
    public IList<Trip> Trips { get; set; } = new List<Trip>();
    public IList<StopTime> StopTimes { get; set; } = new List<StopTime>();
    public IList<Stop> Stops { get; set; } = new List<Stop>();
    public IList<Shape> Shapes { get; set; } = new List<Shape>();
    public IList<Calendar> Calendars { get; set; } = new List<Calendar>();
    public IList<CalendarDate> CalendarDates { get; set; } = new List<CalendarDate>();
    public IList<FareRule> FareRules { get; set; } = new List<FareRule>();
    public IList<FareAttribute> FareAttributes { get; set; } = new List<FareAttribute>();
    public IList<Frequency> Frequencies { get; set; } = new List<Frequency>();
    public IList<Transfer> Transfers { get; set; } = new List<Transfer>();
}
