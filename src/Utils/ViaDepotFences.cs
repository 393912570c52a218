/*
 * A single-depot fence set. IsInDepot builds the one polygon fresh and tests it directly rather
 * than reading Fences, and GeoUtils closes the ring and treats boundary points as outside.
 */
using Prireto.Common.DataAccess.Domain;
using Prireto.Integration.GTFS.Domain;
using Prireto.Integration.GTFS.Interfaces;

namespace Prireto.Integration.GTFS.Utils;

public class ViaDepotFences : IDepotFences
{
    public string Name => "Via Depot Fences";
    /// <summary>
    /// Like IsInDepot, each read creates a new fence instance.
    /// </summary>
    public IList<MTGeoFence> Fences => [GetCentralDepotFence()];

    /// <summary>
    /// Eight vertices given as latitude/longitude, in an open ring.
    /// </summary>
    public MTGeoFence GetCentralDepotFence()
    {
        // Central Depot
        var fence = new MTGeoFence
        {
            Name = "Central Depot",
            Description = "Central Depot Fence",
            Coordinates = [
                new MTGeoCoordinate { Latitude = 29.444844, Longitude = -98.503703},
                new MTGeoCoordinate { Latitude = 29.441943, Longitude = -98.503644},
                new MTGeoCoordinate { Latitude = 29.441836, Longitude = -98.500367},
                new MTGeoCoordinate { Latitude = 29.44305, Longitude = -98.500383},
                new MTGeoCoordinate { Latitude = 29.443101608467646, Longitude = -98.4996158409993},
                new MTGeoCoordinate { Latitude = 29.443788, Longitude = -98.499594},
                new MTGeoCoordinate { Latitude = 29.443835, Longitude = -98.500174},
                new MTGeoCoordinate { Latitude = 29.444877, Longitude = -98.500222},
            ]
        };

        return fence;
    }
    public bool IsInDepot(MTGeoCoordinate point)
    {
        var fence = GetCentralDepotFence();
        return GeoUtils.IsPointInPolygon(point, fence.Coordinates);
    }
}
