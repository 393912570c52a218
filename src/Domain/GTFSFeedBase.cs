using TransitRealtime;

namespace Prireto.Integration.GTFS.Domain;

/// <summary>
/// The header fields every parsed realtime feed carries. RawData holds the whole parsed message
/// only when the service is set to keep it.
/// </summary>
public abstract class GTFSFeedBase
{
    public string GtfsRealtimeVersion { get; set; } = string.Empty;
    public long Timestamp { get; set; }
    public string Incrementality { get; set; } = string.Empty;
    public FeedMessage? RawData { get; set; }
}
