/*
 * Groups an original trip update and a modified trip update that share one trip id, ready for
 * Merge.
 */
#pragma warning disable 8603

namespace Prireto.Integration.GTFS.Domain;

public sealed class MTTripUpdateGroup
{
    public string TripId { get; set; }
    public MTTripUpdate? Original { get; set; }
    public MTTripUpdate? Modified { get; set; }

    public MTTripUpdateGroup()
    {
        // Both halves start null, and Merge requires Original to be set.
        TripId = string.Empty;
    }
}
