namespace Prireto.Integration.GTFS.Domain;

/// <summary>
/// The GTFSServicesSettings section: ServiceName selects the operator section, StoreRawPb keeps the
/// parsed trip update message on the feed.
/// </summary>
public class GTFSServicesSettings
{
    public string? ServiceName { get; set; }
    public bool StoreRawPb { get; set; }
}
