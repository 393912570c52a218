namespace Prireto.Integration.GTFS.Domain;

/// <summary>
/// One parsed alert feed; Items starts empty.
/// </summary>
public class AlertFeed : GTFSFeedBase
{
    public IList<MTAlert> Items { get; set; } = new List<MTAlert>();
}
