/*
 * Tests whether a position lies inside one of three hard-coded depot polygons. Each vertex is
 * given as latitude/longitude, and GeoUtils swaps these to X = longitude, Y = latitude and closes
 * each ring. IsInDepot checks the fences in list order and stops at the first one containing the
 * point.
 */
using Prireto.Common.DataAccess.Domain;
using Prireto.Integration.GTFS.Domain;
using Prireto.Integration.GTFS.Interfaces;

namespace Prireto.Integration.GTFS.Utils;

public class TalsatorDepotFences : IDepotFences
{
    public string Name => "Lakeside Transit Depot Fences";

    /// <summary>
    /// The getter builds a new list and new fence objects on every read. Changes a caller makes to
    /// the returned list are lost, and each IsInDepot call rebuilds all three fences.
    /// </summary>
    public IList<MTGeoFence> Fences =>
    [
        GetCentralCampusFence(),
        GetBellevueBaseFence(),
        GetEastBaseFence()
    ];

    /// <summary>
    /// Boundary points are not treated as inside, so a position exactly on a fence edge gives
    /// false.
    /// </summary>
    public bool IsInDepot(MTGeoCoordinate point)
    {
        foreach (var fence in Fences)
        {
            if (GeoUtils.IsPointInPolygon(point, fence.Coordinates))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Five vertices in an open ring; the first vertex is not repeated because GeoUtils adds the
    /// closing point.
    /// </summary>
    public MTGeoFence GetCentralCampusFence()
    {
        // Central Campus and Atlantic Base
        var fence = new MTGeoFence
        {
            Name = "Central Campus",
            Description = "Central Campus and Atlantic Base Fence",
            Coordinates = new List<MTGeoCoordinate>
            {
                new() { Latitude = 47.59223, Longitude = -122.325852 },
                new() { Latitude = 47.592201, Longitude = -122.323856 },
                new() { Latitude = 47.588901, Longitude = -122.321989 },
                new() { Latitude = 47.588322, Longitude = -122.322182 },
                new() { Latitude = 47.588265, Longitude = -122.325980 }
            }
        };

        return fence;
    }

    /// <summary>
    /// Eight vertices; the notched outline comes from the four close points near the east edge.
    /// </summary>
    public MTGeoFence GetEastBaseFence()
    {
        // East Base (North)
        var fence = new MTGeoFence
        {
            Name = "East Base",
            Description = "East Base Fence",
            Coordinates = new List<MTGeoCoordinate>
            {
                new() { Latitude = 47.628477, Longitude = -122.180319 },
                new() { Latitude = 47.626754, Longitude = -122.180319 },
                new() { Latitude = 47.626652, Longitude = -122.177691 },
                new() { Latitude = 47.627378, Longitude = -122.177632 },
                new() { Latitude = 47.627404, Longitude = -122.177358 },
                new() { Latitude = 47.627557, Longitude = -122.177326 },
                new() { Latitude = 47.627613, Longitude = -122.177605 },
                new() { Latitude = 47.628503, Longitude = -122.177685 }
            }
        };

        return fence;
    }

    /// <summary>
    /// Eight vertices, also left open for GeoUtils to close.
    /// </summary>
    public MTGeoFence GetBellevueBaseFence()
    {
        // Bellevue Base (South)
        var fence = new MTGeoFence
        {
            Name = "Bellevue Base",
            Description = "Bellevue Base Fence",
            Coordinates = new List<MTGeoCoordinate>
            {
                new() { Latitude = 47.626661, Longitude = -122.174858 },
                new() { Latitude = 47.624872, Longitude = -122.173158 },
                new() { Latitude = 47.624851, Longitude = -122.17106 },
                new() { Latitude = 47.626303, Longitude = -122.171141 },
                new() { Latitude = 47.626334, Longitude = -122.171548 },
                new() { Latitude = 47.62636, Longitude = -122.172176 },
                new() { Latitude = 47.626656, Longitude = -122.172541 },
                new() { Latitude = 47.626672, Longitude = -122.174815 }
            }
        };

        return fence;
    }
}
