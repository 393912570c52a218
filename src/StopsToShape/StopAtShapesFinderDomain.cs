/*
 * Matches each stop of a trip to a point on the trip's shape. Shape points and stop times are
 * sorted by their sequence numbers. Each stop's search only looks at shape points after the
 * previous stop's match, so matches move forward along the shape. The search radius starts at 1 m
 * and doubles until a point is found or the radius reaches maxTolerance. A trip without a shape id
 * gives an empty list, and any stop with no match aborts the whole call with an exception.
 */
using Prireto.Integration.GTFS.Entities;
using Prireto.Integration.GTFS.Extensions;
using Prireto.Integration.GTFS.Interfaces;

namespace Prireto.Integration.GTFS.StopsToShape;

public class StopAtShape
{
    public string TripId { get; set; }
    public string StopId { get; set; }
    public int ShapePointSequence { get; set; }
    public float StopOffset { get; set; }
}

public class StopAtShapesFinder
{
    public List<StopAtShape> Find(IGTFSFeed feed, string tripId)
    {
        // With the 20 m cap, the radii tried are 1, 2, 4, 8 and 16 m; 32 m is never tried because
        // it is not below 20.
        return Find(feed, tripId, 20);//20m
    }

    public List<StopAtShape> Find(IGTFSFeed feed, string tripId, double maxTolerance)
    {
        var initialTolerance = 1d; //1m

        if (string.IsNullOrWhiteSpace(tripId))
            throw new ArgumentNullException(nameof(tripId));

        var trip = feed.Trips.Get(tripId);
        if (trip == null)
            throw new Exception(string.Format("Trip with id {0} not found.", tripId));

        var result = new List<StopAtShape>();
        var shapeId = trip.ShapeId;
        if (!string.IsNullOrWhiteSpace(shapeId))
        {
            // Sorting by Sequence puts list index in travel order, which the forward-only scan
            // below depends on.
            var shapes = feed.Shapes.Get(shapeId).ToList();
            shapes.Sort((x, y) => x.Sequence.CompareTo(y.Sequence));
            var stopTimes = feed.StopTimes.GetForTrip(tripId).ToList();
            stopTimes.Sort((x, y) => x.StopSequence.CompareTo(y.StopSequence));

            var j = 0;
            // Holds the index of the previous stop's matched point. Each new scan starts one past
            // it, so matched indices strictly increase and two stops never share a shape point.
            var lastShapeIdx = -1;
            for (; j < stopTimes.Count; j++)
            {
                var st = stopTimes[j];
                var s = feed.Stops.Get(st.StopId);

                var shapeIdx = -1;
                for (var i = initialTolerance; i < maxTolerance; i *= 2)
                {
                    var minDist = double.MaxValue;
                    // Takes the first local minimum inside the radius. Scanning stops once a found
                    // candidate is followed by a farther point, or by a point outside the radius.
                    for (var k = lastShapeIdx + 1; k < shapes.Count; k++)
                    {
                        var shape = shapes[k];
                        var dist = Extensions.Extensions.DistanceInMeter(s.Latitude, s.Longitude, shape.Latitude, shape.Longitude);
                        if (dist < i)
                        {
                            if (minDist != double.MaxValue && dist > minDist)
                            {
                                break;
                            }

                            if (dist < minDist)
                            {
                                minDist = dist;
                                shapeIdx = k;
                            }
                        }
                        else if (minDist != double.MaxValue)
                        {
                            break;
                        }
                    }

                    // A hit at this radius ends the widening; otherwise the loop retries with
                    // double the radius.
                    if (minDist != double.MaxValue)
                        break;
                }

                if (shapeIdx == -1)
                {
                    throw new Exception(string.Format("No shape was found for stop {0} with tolerlance of [{1}-{2}[m.",
                        s.ToString(), 0, maxTolerance));
                }

                lastShapeIdx = shapeIdx;

                // StopOffset is left at 0 here, so only the matched point's Sequence places the
                // stop on the shape.
                result.Add(new StopAtShape
                {
                    ShapePointSequence = shapes[shapeIdx].Sequence,
                    StopId = s.Id,
                    StopOffset = 0,
                    TripId = tripId
                });
            }
        }

        return result;
    }
}
