/*
 * Checks the two feed filters on the small sample feed. Each test loads the feed through
 * FeedAsync, runs a filter, and hands the result to AssertKept, which compares every table as a
 * comma-joined id string, so both the surviving rows and their order are checked. The routes
 * filter and the stops filter are each tried once with an id set and once with a predicate, and
 * the two cases pick complementary halves of the feed.
 */
using Prireto.Integration.GTFS.Entities;
using Prireto.Integration.GTFS.Filters;
using Prireto.Integration.GTFS.Interfaces;
using Xunit;

namespace Prireto.Integration.GTFS.Tests;

public class FilterTests
{
    private static async Task<GTFSFeed> FeedAsync()
    {
        var feed = await GtfsZip.LoadAsync(GtfsZip.Write());
        // The sample zip has no fare or frequency tables, so they are set here by hand; F3 names
        // no route and is dropped in every case below.
        feed.FareRules = new List<FareRule> { new() { FareId = "F1", RouteId = "R1" }, new() { FareId = "F2", RouteId = "R2" }, new() { FareId = "F3" } };
        feed.FareAttributes = new List<FareAttribute> { new() { FareId = "F1" }, new() { FareId = "F2" }, new() { FareId = "F3" } };
        feed.Frequencies = new List<Frequency> { new() { TripId = "T1" }, new() { TripId = "T3" } };
        return feed;
    }

    private static void AssertKept(IGTFSFeed feed, string routes, string trips, string stops, string agencies,
        string services, string fares, string frequencies, string transfers, string shapes, int stopTimes)
    {
        Assert.Equal(routes, string.Join(",", feed.Routes.Select(r => r.Id)));
        Assert.Equal(trips, string.Join(",", feed.Trips.Select(t => t.Id)));
        Assert.Equal(stops, string.Join(",", feed.Stops.Select(s => s.Id)));
        Assert.Equal(agencies, string.Join(",", feed.Agencies.Select(a => a.Id)));
        // Calendars and calendar dates are joined into one string, so "WK,WK" means one calendar
        // row followed by one calendar date row for WK.
        Assert.Equal(services, string.Join(",", feed.Calendars.Select(c => c.ServiceId).Concat(feed.CalendarDates.Select(c => c.ServiceId))));
        Assert.Equal(fares, string.Join(",", feed.FareRules.Select(f => f.FareId).Concat(feed.FareAttributes.Select(f => f.FareId))));
        Assert.Equal(frequencies, string.Join(",", feed.Frequencies.Select(f => f.TripId)));
        Assert.Equal(transfers, string.Join(",", feed.Transfers.Select(t => t.FromStopId + "-" + t.ToStopId)));
        Assert.Equal(shapes, string.Join(",", feed.Shapes.Select(s => s.Id).Distinct()));
        Assert.Equal(stopTimes, feed.StopTimes.Count);
    }

    [Fact]
    public async Task RoutesFilterKeepsWhatTheKeptRoutesReach()
    {
        var feed = await FeedAsync();

        // R1 reaches T1 and T2, and S3 is kept because T1 visits it, giving 3 + 2 = 5 stop times.
        // The transfer S2-S4 goes because S4 is not kept, so a transfer needs both of its stops;
        // T2 has no shape, which leaves SH1 alone.
        AssertKept(new GTFSFeedRoutesFilter(new HashSet<string> { "R1" }).Filter(feed),
            "R1", "T1,T2", "S1,S2,S3", "A1", "WK,WK", "F1,F1", "T1", "S1-S2", "SH1", 5);
        AssertKept(new GTFSFeedRoutesFilter(r => r.AgencyId == "A2").Filter(feed),
            "R2", "T3", "S3,S4", "A2", "WE,WE", "F2,F2", "T3", "S3-S4", "SH2", 2);
    }

    [Fact]
    public async Task StopsFilterKeepsEveryStopOfTheTripsThatVisitAChosenStop()
    {
        var feed = await FeedAsync();

        // Only T3 visits S4, so all of T3's stops, S3 and S4, are kept along with its route,
        // agency, service and fare.
        AssertKept(new GTFSFeedStopsFilter(new HashSet<string> { "S4" }).Filter(feed),
            "R2", "T3", "S3,S4", "A2", "WE,WE", "F2,F2", "T3", "S3-S4", "SH2", 2);
        AssertKept(new GTFSFeedStopsFilter(s => s.Id == "S2").Filter(feed),
            "R1", "T1,T2", "S1,S2,S3", "A1", "WK,WK", "F1,F1", "T1", "S1-S2", "SH1", 5);
    }
}
