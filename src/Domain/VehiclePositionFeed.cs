/*
 * Collects the converted vehicle positions of one feed.
 */
namespace Prireto.Integration.GTFS.Domain;

public class VehiclePositionFeed : GTFSFeedBase
{
    public IList<MTVehiclePosition> Items { get; set; }

    /// <summary>
    /// Items starts as an empty list, never null.
    /// </summary>
    public VehiclePositionFeed()
    {
        Items = new List<MTVehiclePosition>();
    }
}
