// Stands in for the maker's Prireto.Common.DataAccess library, which is not served: only the
// members this library calls.
namespace Prireto.Common.DataAccess.Domain;

public class MTGeoCoordinate
{
    public MTGeoCoordinate()
    {
    }

    public MTGeoCoordinate(int sequence, double latitude, double longitude)
    {
        Sequence = sequence;
        Latitude = latitude;
        Longitude = longitude;
    }

    public int Sequence { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
}

public class MTGeoFence
{
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public IList<MTGeoCoordinate> Coordinates { get; set; } = new List<MTGeoCoordinate>();
}
