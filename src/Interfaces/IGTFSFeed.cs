/*
 * Gives access to the twelve static feed tables. The getters return IList, so a caller can still
 * add to or clear the lists it receives.
 */
using Prireto.Integration.GTFS.Entities;

namespace Prireto.Integration.GTFS.Interfaces;

/// <summary>
/// One list per table of a static feed.
/// </summary>
public interface IGTFSFeed
{
    IList<Agency> Agencies { get; }
    IList<Route> Routes { get; }
    IList<Trip> Trips { get; }
    IList<StopTime> StopTimes { get; }
    IList<Stop> Stops { get; }
    IList<Shape> Shapes { get; }
    IList<Calendar> Calendars { get; }
    IList<CalendarDate> CalendarDates { get; }
    IList<FareRule> FareRules { get; }
    IList<FareAttribute> FareAttributes { get; }
    IList<Frequency> Frequencies { get; }
    IList<Transfer> Transfers { get; }
}
