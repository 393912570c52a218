/*
 * Collects the converted trip updates of one feed, together with shapes, stops and trip
 * modifications keyed by string.
 */
using TransitRealtime;

namespace Prireto.Integration.GTFS.Domain;

public class TripUpdateFeed : GTFSFeedBase
{
    public IReadOnlyList<MTTripUpdate> Items { get; set; }
    public IReadOnlyList<Shape> Shapes { get; set; }
    public IReadOnlyList<Stop> Stops { get; set; }
    public IDictionary<string, TripModifications> Modifications { get; set; }

    /// <summary>
    /// Every collection starts empty, so a new feed never has a null list or dictionary.
    /// </summary>
    public TripUpdateFeed()
    {
        Items = new List<MTTripUpdate>();
        Shapes = new List<Shape>();
        Stops = new List<Stop>();
        Modifications = new Dictionary<string, TripModifications>();
    }
}
