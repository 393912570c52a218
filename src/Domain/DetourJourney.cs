/*
 * Collects a list of ShapeJourneyStopShape entries, which starts empty.
 */
using Prireto.Integration.GTFS.Domain.API;

namespace Prireto.Integration.GTFS.Domain;

public class DetourJourney
{
    public IList<ShapeJourneyStopShape> UpdatedShapes { get; set; } = [];
}
