/*
 * Holds one coordinate of a shape, ordered among the others by Sequence.
 */
namespace Prireto.Integration.GTFS.Domain.API;

public class ShapePoint
{
    public int Sequence { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
}
