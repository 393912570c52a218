/*
 * A vehicle identifier with an optional list of state entries, each holding data text, status and
 * optional update time.
 */
namespace Prireto.Integration.GTFS.Domain.API;

public class GtfsRtState
{
    public string VehicleId { get; set; } = string.Empty;
    public IList<GtfsRtStateData>? States { get; set; }
}

public class GtfsRtStateData
{
    public string Data { get; set; } = string.Empty;
    public DateTime? LastUpdate { get; set; }
    public string Status { get; set; } = string.Empty;
}
