/*
 * Loads the three realtime feeds and opens or validates the static feed. Each result comes wrapped
 * in a Response whose IsSuccess says whether Value is set. The example disposes the Stream from
 * OpenStaticFeedAsync itself, and feedInfoTag may be null.
 */
using Prireto.Common.Core;
using Prireto.Integration.GTFS.Domain;
using Prireto.Integration.GTFS.Utils;

namespace Prireto.Integration.GTFS.Interfaces;

public interface IGTFSServices
{
    Task<Response<VehiclePositionFeed>> LoadVehiclePositionFeedAsync(CancellationToken cancellationToken = default);

    Task<Response<TripUpdateFeed>> LoadTripUpdateFeedAsync(CancellationToken cancellationToken = default);

    Task<Response<AlertFeed>> LoadAlertFeedAsync(CancellationToken cancellationToken = default);

    Response<TripUpdateFeed> LoadTripUpdateFeedJsonFromFile(string filePath);

    Task<Response<Stream>> OpenStaticFeedAsync(string? feedInfoTag = null, CancellationToken cancellationToken = default);

    Task<Response<CsvValidationResult>> ValidateFeedAsync(CancellationToken cancellationToken = default);
}
