using Prireto.Common.DataAccess.Domain;

namespace Prireto.Integration.GTFS.Interfaces;

/// <summary>
/// The geofences of one operator's depots.
/// </summary>
public interface IDepotFences
{
    string Name { get; }

    IList<MTGeoFence> Fences { get; }

    bool IsInDepot(MTGeoCoordinate point);
}
