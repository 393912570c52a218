/*
 * Bundles a trip identifier, an optional agency and vehicle label, and optional lists of shape
 * points and stops.
 */
namespace Prireto.Integration.GTFS.Domain.API;

public class ShapeJourneyStop
{
    public string TripId { get; set; } = string.Empty;
    public string? AgencyId { get; set; }
    public string? VehicleLabel { get; set; }
    public IList<ShapeJourneyStopShape>? Shapes { get; set; }
    public IList<ShapeJourneyStopStop>? Stops { get; set; }
}
