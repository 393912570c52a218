/*
 * Tests StopAtShapesFinder.Find, which pairs each stop of a trip with a point on the trip's shape,
 * using the sample feed and a loop built by hand.
 */
using Prireto.Integration.GTFS.Entities;
using Prireto.Integration.GTFS.StopsToShape;
using Xunit;

namespace Prireto.Integration.GTFS.Tests;

public class StopAtShapesFinderTests
{
    [Fact]
    public async Task StopsAreMatchedInStopSequenceOrderToTheirShapePoints()
    {
        var feed = await GtfsZip.LoadAsync(GtfsZip.Write());

        var result = new StopAtShapesFinder().Find(feed, "T1");

        // T1's stop_times and shapes rows are stored out of order, yet the stops come out by stop
        // sequence and match points 1, 3 and 5, the points at their longitudes.
        Assert.Equal(new[] { ("S1", 1), ("S2", 3), ("S3", 5) }, result.Select(r => (r.StopId, r.ShapePointSequence)));
        Assert.All(result, r => Assert.Equal("T1", r.TripId));
    }

    [Fact]
    public void AStopVisitedTwiceIsMatchedAfterThePreviousMatch()
    {
        var feed = new GTFSFeed();
        feed.Trips.Add(new Trip { Id = "LOOP", ShapeId = "L" });
        feed.Stops.Add(new Stop { Id = "A", Latitude = 52.0, Longitude = 4.0 });
        feed.Stops.Add(new Stop { Id = "B", Latitude = 52.0, Longitude = 4.01 });
        foreach (var (sequence, longitude) in new[] { (1, 4.0), (2, 4.01), (3, 4.0) })
            feed.Shapes.Add(new Shape { Id = "L", Sequence = sequence, Latitude = 52.0, Longitude = longitude });
        foreach (var (sequence, stop) in new[] { (1, "A"), (2, "B"), (3, "A") })
            feed.StopTimes.Add(new StopTime { TripId = "LOOP", StopId = stop, StopSequence = sequence });

        var result = new StopAtShapesFinder().Find(feed, "LOOP");

        // Stop A sits at shape points 1 and 3. Its second visit matches point 3, which comes after
        // B's match at point 2.
        Assert.Equal(new[] { 1, 2, 3 }, result.Select(r => r.ShapePointSequence));
    }

    [Fact]
    public async Task ToleranceTripsWithoutShapeAndUnknownTripsFollowTheRules()
    {
        var feed = await GtfsZip.LoadAsync(GtfsZip.Write());
        var finder = new StopAtShapesFinder();

        Assert.Empty(finder.Find(feed, "T2"));
        // T2 has no shape and gives an empty result. T3's second stop lies 0.001° of latitude,
        // about 111 m, from SH2's second point, so the default tolerance throws while a tolerance
        // of 500 matches both stops.
        Assert.Throws<Exception>(() => finder.Find(feed, "T3"));
        Assert.Equal(new[] { 1, 2 }, finder.Find(feed, "T3", 500).Select(r => r.ShapePointSequence));
        Assert.Throws<Exception>(() => finder.Find(feed, "NO-SUCH-TRIP"));
        Assert.Throws<ArgumentNullException>(() => finder.Find(feed, " "));
    }
}
