/*
 * Pairs one cached vehicle position with its cached stop time updates.
 */
namespace Prireto.Integration.GTFS.Domain.AVMSChecker;

public class VehicleUpdateCache
{
    /// <summary>
    /// Both members start non-null, so callers can add updates without creating them first.
    /// </summary>
    public VehiclePositionCache Vehicle { get; set; } = new();
    public List<StopTimeUpdateCache> Updates { get; set; } = new();
}
