/*
 * Loads GTFS realtime feeds (vehicle positions, trip updates, alerts) over HTTP as protobuf and
 * maps them into the program's own feed types, and opens or validates the static GTFS archive from
 * a local file or a download. Each realtime call goes through LoadFeedMessageAsync, which returns
 * a Response wrapper instead of throwing. The matching Map method then passes an error straight
 * through, or copies the header and reduces the entities to one per vehicle, trip or alert id.
 * Operator and service settings are read once in the constructor and shared by every call. The
 * static feed path downloads into a temporary file that is deleted when the returned stream is
 * disposed.
 */
using System.Net.Http.Headers;
using Google.Protobuf;
using Prireto.Common.Core;
using Prireto.Common.Core.Extensions;
using Prireto.Integration.GTFS.Domain;
using Prireto.Integration.GTFS.Domain.RealTimeExtensions;
using Prireto.Integration.GTFS.Interfaces;
using Prireto.Integration.GTFS.Utils;
using Microsoft.Extensions.Logging;
using System.Diagnostics;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using Prireto.Common.Core.Utils;
using TransitRealtime;

namespace Prireto.Integration.GTFS.Services;

public class GTFSServices : IGTFSServices
{
    private readonly HttpClient _httpClient;
    private readonly ILogger<GTFSServices> _logger;
    private readonly GTFSOperatorSettings _operatorSettings;
    private readonly GTFSServicesSettings _servicesSettings;

    public GTFSServices(
        IGTFSOperatorSettingsProvider operatorSettingsProvider,
        IGTFSServicesSettingsProvider servicesSettingsProvider,
        IHttpClientFactory httpClientFactory,
        ILoggerFactory loggerFactory)
    {
        // One named client is created per service instance and reused for every realtime and
        // static request.
        _httpClient = httpClientFactory.CreateClient("gtfs");
        _logger = loggerFactory.CreateLogger<GTFSServices>();
        // Settings are captured once here, so later changes in the providers are not seen by this
        // instance.
        _operatorSettings = operatorSettingsProvider.Get();
        _servicesSettings = servicesSettingsProvider.Get();
    }

    public async Task<Response<VehiclePositionFeed>> LoadVehiclePositionFeedAsync(
        CancellationToken cancellationToken = default)
    {
        // Basic auth is chosen whenever a username is configured; otherwise the API key is sent as
        // the raw Authorization value.
        var res = await LoadFeedMessageAsync(
            _operatorSettings.VehiclePositionUrl,
            _operatorSettings.UseAuthorization,
            !string.IsNullOrEmpty(_operatorSettings.Username),
            _operatorSettings.ApiKey 
            ,cancellationToken);

        return MapVehiclePosition(res);
    }

    public async Task<Response<TripUpdateFeed>> LoadTripUpdateFeedAsync(CancellationToken cancellationToken = default)
    {
        var res = await LoadFeedMessageAsync(
            _operatorSettings.TripUpdatesUrl,
            _operatorSettings.UseAuthorization,
            !string.IsNullOrEmpty(_operatorSettings.Username),
            _operatorSettings.ApiKey
            , cancellationToken);

        return MapTripUpdate(res);
    }

    public async Task<Response<AlertFeed>> LoadAlertFeedAsync(CancellationToken cancellationToken = default)
    {
        var res = await LoadFeedMessageAsync(
            _operatorSettings.AlertsUrl,
            _operatorSettings.UseAuthorization,
            !string.IsNullOrEmpty(_operatorSettings.Username),
            _operatorSettings.ApiKey,
            cancellationToken);

        return MapAlert(res);
    }

    /// <summary>
    /// Reads the JSON form of a protobuf FeedMessage from disk and maps it like a downloaded trip
    /// update feed. A missing file, malformed JSON or a mapping failure all end up in the catch and
    /// come back as an error response.
    /// </summary>
    public Response<TripUpdateFeed> LoadTripUpdateFeedJsonFromFile(string filePath)
    {
        try
        {
            var json = FileHelper.LoadFileIntoString(filePath);
            var feed = JsonParser.Default.Parse<FeedMessage>(json);
            return feed is null
                ? Response<TripUpdateFeed>.Error("Failed to deserialize trip update feed from file", nameof(LoadTripUpdateFeedJsonFromFile))
                : MapTripUpdate(Response<FeedMessage>.Success(feed, "", nameof(LoadTripUpdateFeedJsonFromFile)));
        }
        catch (Exception ex)
        {
            return Response<TripUpdateFeed>.Error(ex.Message, nameof(LoadTripUpdateFeedJsonFromFile));
        }
    }

    /// <summary>
    /// On success the caller owns the returned stream and must dispose it; for a downloaded feed
    /// that also deletes the temporary file.
    /// </summary>
    public async Task<Response<Stream>> OpenStaticFeedAsync(string? feedInfoTag = null, CancellationToken cancellationToken = default)
    {
        // The local file is used only when the flag is set and the path is non-blank; otherwise
        // the URL is used even with the flag on.
        var useLocalFeed = _operatorSettings.UseLocalStaticFeed
                           && !string.IsNullOrWhiteSpace(_operatorSettings.LocalStaticFeedPath);
        var source = useLocalFeed ? _operatorSettings.LocalStaticFeedPath : _operatorSettings.StaticFeedUrl;

        try
        {
            var feedStream = await OpenStaticFeedStreamAsync(source, useLocalFeed, cancellationToken);

            var validationResult = await CsvParser.ValidateArchiveAsync(feedStream);
            // Validation reads the stream, so it is rewound so the caller reads the archive from
            // its first byte; both stream kinds opened below are seekable file streams.
            feedStream.Position = 0;

            if (validationResult.IsValid)
                return Response<Stream>.Success(feedStream, "", nameof(OpenStaticFeedAsync));

            validationResult.Issues.ForEach(issue =>
                _logger.LogWarning("Validation issue in feed : {issue}", issue)
            );

            // An invalid feed is never handed out, so its stream is closed here, which for a
            // download also removes the temporary file.
            await feedStream.DisposeAsync();
            return Response<Stream>.Error($"GTFS static feed is invalid", nameof(OpenStaticFeedAsync));
        }
        catch (OperationCanceledException)
        {
            _logger.LogWarning("Download from {url} was cancelled or timed out", _operatorSettings.StaticFeedUrl);
            return Response<Stream>.Error(
                $"Download from {_operatorSettings.StaticFeedUrl} was cancelled or timed out",
                nameof(OpenStaticFeedAsync));
        }
        catch (HttpRequestException)
        {
            _logger.LogWarning("HTTP request failed (network issue) from {url}", _operatorSettings.StaticFeedUrl);
            return Response<Stream>.Error(
                $"HTTP request failed (network issue) from {_operatorSettings.StaticFeedUrl}",
                nameof(OpenStaticFeedAsync));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error reading static feed from {source}", source);
            return Response<Stream>.Error($"Error reading static feed from {source}: {ex.Message}", nameof(OpenStaticFeedAsync));
        }
    }

    /// <summary>
    /// Unlike OpenStaticFeedAsync, this returns the validation result itself, so an archive with
    /// issues is still a successful response whose result carries the issues.
    /// </summary>
    public async Task<Response<CsvValidationResult>> ValidateFeedAsync(CancellationToken cancellationToken = default)
    {
        var useLocalFeed = _operatorSettings.UseLocalStaticFeed
                           && !string.IsNullOrWhiteSpace(_operatorSettings.LocalStaticFeedPath);
        var source = useLocalFeed ? _operatorSettings.LocalStaticFeedPath : _operatorSettings.StaticFeedUrl;

        try
        {
            // The stream is only validated and never returned, so it is disposed here.
            await using var feedStream = await OpenStaticFeedStreamAsync(source, useLocalFeed, cancellationToken);
            var validationResult = await CsvParser.ValidateArchiveAsync(feedStream);
            return Response<CsvValidationResult>.Success(validationResult, "", nameof(ValidateFeedAsync));
        }
        catch (OperationCanceledException)
        {
            _logger.LogWarning("Download from {url} was cancelled or timed out", _operatorSettings.StaticFeedUrl);
            return Response<CsvValidationResult>.Error(
                $"Download from {_operatorSettings.StaticFeedUrl} was cancelled or timed out",
                nameof(ValidateFeedAsync));
        }
        catch (HttpRequestException)
        {
            _logger.LogWarning("HTTP request failed (network issue) from {url}", _operatorSettings.StaticFeedUrl);
            return Response<CsvValidationResult>.Error(
                $"HTTP request failed (network issue) from {_operatorSettings.StaticFeedUrl}",
                nameof(ValidateFeedAsync));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error reading static feed from {source}", source);
            return Response<CsvValidationResult>.Error($"Error reading static feed from {source}: {ex.Message}",
                nameof(ValidateFeedAsync));
        }
    }

    /// <summary>
    /// Every failure path returns an error Response instead of throwing, so the public Load methods
    /// and the Map methods only have to check IsSuccess.
    /// </summary>
    private async Task<Response<FeedMessage>> LoadFeedMessageAsync(
        string url,
        bool useAuthorization = false,
        bool isBasicAuth = false,
        string? apiKey = null,
        CancellationToken cancellationToken = default)
    {
        try
        {
            // A blank URL is rejected before any request is built, so an unconfigured feed costs
            // no network call.
            if (string.IsNullOrWhiteSpace(url))
            {
                return Response<FeedMessage>.Error("URL is empty", nameof(LoadFeedMessageAsync));
            }

            var loadTime = Stopwatch.StartNew();
            _logger.LogDebug("Download from [{url}] starts", url);

            using var request = new HttpRequestMessage(HttpMethod.Get, url);
            if (useAuthorization)
            {
                // For basic auth the header value is built from the username and password;
                // otherwise the key is passed as is.
                var authorizationValue = isBasicAuth ? GetBasicAuthValue() : apiKey;
                // TryAddWithoutValidation lets a bare key that does not follow the
                // scheme-and-credentials form still be sent.
                request.Headers.TryAddWithoutValidation("Authorization", authorizationValue);
            }

            // ResponseHeadersRead returns once headers arrive, so the first timing covers only the
            // wait for headers and the body read below counts toward the parse time.
            using var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
            if (response.IsSuccessStatusCode)
            {
                loadTime.Stop();
                _logger.LogDebug("Download from [{url}] finished in [{elapsed}] ms", url,
                    loadTime.ElapsedMilliseconds);

                // The stopwatch is reused: it is restarted so the second log line reports body
                // read plus protobuf parse on its own.
                loadTime.Restart();
                _logger.LogDebug("Parse data from [{url}] start", url);

                var bytes =  await response.Content.ReadAsByteArrayAsync(cancellationToken);
                var feedMessage = FeedMessage.Parser.ParseFrom(bytes);

                loadTime.Stop();
                _logger.LogDebug("Parse data from [{url}] finished in [{elapsed}] ms", url,
                    loadTime.ElapsedMilliseconds);

                return Response<FeedMessage>.Success(feedMessage, "", nameof(LoadFeedMessageAsync));
            }

            // On a non-success status the body is read as text and put into both the log and the
            // error message, so the server's reason reaches the caller.
            var error = await response.Content.ReadAsStringAsync(cancellationToken);
            _logger.LogWarning("HTTP Request failed from [{url}]: [{statusCode}]. Reason: [{reason}]. Message: [{errorMessage}]",
                url, response.StatusCode, response.ReasonPhrase, error);

            return Response<FeedMessage>.Error($"HTTP Request failed from [{url}]: [{response.StatusCode}]. Reason: [{response.ReasonPhrase}]. Message: [{error}]",
                    nameof(LoadFeedMessageAsync));
        }
        catch (OperationCanceledException)
        {
            _logger.LogWarning("Access URL {url} was too long", url);

            return Response<FeedMessage>.Error(
                $"Access URL {url} was too long",
                nameof(LoadFeedMessageAsync));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error on reading realtime feed (Async) from [{url}] with exception: [{exceptionMessage}]", url, ex.Message);

            return Response<FeedMessage>.Error($"Error on reading realtime feed (Sync) from [{url}] with exception: [{ex.Message}]",
                    nameof(LoadFeedMessageAsync));
        }
    }

    /// <summary>
    /// Returns an open, readable, seekable stream for either source; callers catch the exceptions
    /// it throws and turn them into error responses.
    /// </summary>
    private async Task<Stream> OpenStaticFeedStreamAsync(string? source, bool useLocalFeed, CancellationToken cancellationToken)
    {
        if (useLocalFeed)
        {
            _logger.LogDebug("Load GTFS local static feed at {path}", source);
            // A local file is opened shared for reading with a 1 MiB buffer, and nothing is
            // deleted when it closes.
            return new FileStream(source!, FileMode.Open, FileAccess.Read, FileShare.Read, 1024 * 1024, useAsync: true);
        }

        _logger.LogDebug("Downloading GTFS static feed from {url}", source);
        // The download goes to a temporary file rather than memory, so a large archive can be
        // validated and rewound without being held in full.
        var tempPath = Path.GetTempFileName();

        try
        {
            // The write stream is opened with FileShare.None and must be closed at the end of this
            // block before the same path can be reopened for reading below.
            await using (var file = new FileStream(tempPath, FileMode.Create, FileAccess.Write, FileShare.None, 1024 * 1024, useAsync: true))
            {
                using var response = await _httpClient.GetAsync(source!, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                // A non-success status throws HttpRequestException here, which callers turn into an
                // error response.
                response.EnsureSuccessStatusCode();

                await using var download = await response.Content.ReadAsStreamAsync(cancellationToken);
                await download.CopyToAsync(file, cancellationToken);
            }
        }
        catch
        {
            // DeleteOnClose is only set on the read stream, so a failed download removes its
            // temporary file here.
            File.Delete(tempPath);
            // Rethrowing keeps the original exception type, so callers can still tell cancellation
            // and HTTP failures apart.
            throw;
        }

        // DeleteOnClose ties the temporary file's lifetime to this stream: whoever disposes it
        // removes the file.
        return new FileStream(
            tempPath,
            FileMode.Open,
            FileAccess.Read,
            FileShare.Read,
            1024 * 1024,
            FileOptions.DeleteOnClose | FileOptions.Asynchronous);
    }

    /// <summary>
    /// A failed load keeps its original message and only changes the reported source; mapping is
    /// skipped.
    /// </summary>
    private Response<VehiclePositionFeed> MapVehiclePosition(Response<FeedMessage> feedMessageResponse)
    {
        if (!feedMessageResponse.IsSuccess)
        {
            return Response<VehiclePositionFeed>.Error(feedMessageResponse.Message, nameof(MapVehiclePosition));
        }

        var internalLoadTime = Stopwatch.StartNew();
        var feedMessage = feedMessageResponse.Value;

        // Items holds at most one position per vehicle key, chosen in ToVehiclePositions.
        var vehicleFeed = new VehiclePositionFeed
        {
            GtfsRealtimeVersion = feedMessage.Header.GtfsRealtimeVersion.OrEmpty(),
            Timestamp = feedMessage.Header.Timestamp.UnsignedLongToSignedLong(),
            Incrementality = feedMessage.Header.Incrementality.ToString(),
            Items = ToVehiclePositions(feedMessage)
        };

        internalLoadTime.Stop();
        _logger.LogDebug("Mapping vehicle positions finished in [{elapsed}] ms", internalLoadTime.ElapsedMilliseconds);

        return Response<VehiclePositionFeed>.Success(vehicleFeed, "", nameof(MapVehiclePosition));
    }

    private Response<AlertFeed> MapAlert(Response<FeedMessage> feedMessageResponse)
    {
        if (!feedMessageResponse.IsSuccess)
        {
            return Response<AlertFeed>.Error(feedMessageResponse.Message, nameof(MapAlert));
        }

        var internalLoadTime = Stopwatch.StartNew();
        var feedMessage = feedMessageResponse.Value;

        var alertFeed = new AlertFeed
        {
            GtfsRealtimeVersion = feedMessage.Header.GtfsRealtimeVersion.OrEmpty(),
            Timestamp = feedMessage.Header.Timestamp.UnsignedLongToSignedLong(),
            Incrementality = feedMessage.Header.Incrementality.ToString(),
            Items = ToAlerts(feedMessage),
        };

        internalLoadTime.Stop();
        _logger.LogDebug("Mapping alerts finished in [{elapsed}] ms", internalLoadTime.ElapsedMilliseconds);

        return Response<AlertFeed>.Success(alertFeed, "", nameof(MapAlert));
    }

    /// <summary>
    /// Besides the trip updates, this collects shapes and stops sent as entities in the same feed
    /// and the trip modifications keyed by entity id.
    /// </summary>
    private Response<TripUpdateFeed> MapTripUpdate(Response<FeedMessage> feedMessageResponse)
    {
        if(!feedMessageResponse.IsSuccess)
        {
            return Response<TripUpdateFeed>.Error(feedMessageResponse.Message, nameof(MapTripUpdate));
        }

        var internalLoadTime = Stopwatch.StartNew();
        var feedMessage = feedMessageResponse.Value;
        // Only shapes that carry both an id and an encoded polyline are kept, so consumers can
        // rely on both being set.
        var shapes = feedMessage.Entity
            .Where(x => x.Shape is { HasShapeId: true, HasEncodedPolyline: true })
            .Select(x => x.Shape)
            .ToList();

        var stops = feedMessage.Entity
            .Where(x => x.Stop is { HasStopId: true })
            .Select(x => x.Stop)
            .ToList();

        // ToDictionary throws on two modification entities with the same Id; from
        // LoadTripUpdateFeedJsonFromFile that becomes an error response through its catch.
        var modifications = feedMessage.Entity
            .Where(x => x.TripModifications is not null)
            .ToDictionary(k => k.Id, v => v.TripModifications);

        var tripUpdateFeed = new TripUpdateFeed
        {
            GtfsRealtimeVersion = feedMessage.Header.GtfsRealtimeVersion.OrEmpty(),
            Timestamp = feedMessage.Header.Timestamp.UnsignedLongToSignedLong(),
            Incrementality = feedMessage.Header.Incrementality.ToString(),
            Items = ToTripUpdates(feedMessage),
            Shapes = shapes,
            Stops = stops,
            Modifications = modifications
        };

        // With StoreRawPb on, the whole parsed message is kept on the result alongside the mapped
        // data.
        if (_servicesSettings.StoreRawPb) tripUpdateFeed.RawData = feedMessage;

        internalLoadTime.Stop();
        _logger.LogDebug("Mapping trip updates finished in [{elapsed}] ms", internalLoadTime.ElapsedMilliseconds);

        return Response<TripUpdateFeed>.Success(tripUpdateFeed, "", nameof(MapTripUpdate));
    }

    private IList<MTVehiclePosition> ToVehiclePositions(FeedMessage feed)
    {
        //We represent the vehicles by using the vehicle id as the key. Should the vehicle id be empty, we use the vehicle label.
        //The FeedEntities are grouped by the vehicle, and then we select the FeedEntity with the highest timestamp per group.
        //This way we get the latest FeedEntity per vehicle. 
        string KeySelector(FeedEntity e)
        {
            if (!string.IsNullOrEmpty(e.Vehicle.Vehicle.Id)) return e.Vehicle.Vehicle.Id;

            return e.Vehicle.Vehicle.Label;
        }

        // MaxBy returns the first entity with the highest timestamp, so on a tie the earlier one
        // in feed order wins. Example: vehicle V1 at 100, then V1 at 150, then V1 at 150 keeps the
        // second entity. Entities with an empty id group by label, so two unnamed vehicles with
        // the same label collapse into one.
        var distinctMaxFeedItems = feed.Entity
            .Where(e => e.Vehicle is { Vehicle: not null })
            .GroupBy(KeySelector)
            .Select(g => g.MaxBy(e => e.Vehicle.Timestamp.UnsignedLongToSignedLong()))
            .ToList();

        var mtVehiclePositions = new List<MTVehiclePosition>();

        foreach (var feedEntity in distinctMaxFeedItems)
        {
            MTVehiclePosition? mtVehiclePosition = null;
            try
            {
                // Each entity is converted on its own; one that throws is logged and skipped so
                // the rest of the feed still maps.
                mtVehiclePosition =
                    feedEntity.Vehicle.ToMTVehiclePosition(feed.Header.GtfsRealtimeVersion.OrEmpty());
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ToMTVehiclePosition on item with ID: [{id}]", feedEntity.Id);
            }

            // The logged counts below can therefore differ when some conversions fail.
            if (mtVehiclePosition is not null) mtVehiclePositions.Add(mtVehiclePosition);
        }

        _logger.LogDebug("GTFSServices.ToVehiclePositions [{feedEntityCount}] => [{vehiclePositionCount}]",
            distinctMaxFeedItems.Count, mtVehiclePositions.Count);
        return mtVehiclePositions;
    }

    private IReadOnlyList<MTTripUpdate> ToTripUpdates(FeedMessage feed)
    {
        // Ordinal comparison keeps keys that differ only in case or culture rules distinct.
        var distinctMaxFeedItems = new Dictionary<string, FeedEntity>(StringComparer.Ordinal);

        foreach (var feedEntity in feed.Entity)
        {
            var tripUpdate = feedEntity.TripUpdate;
            if (tripUpdate is null) continue;

            var key = GetTripUpdateKey(tripUpdate);
            var timestamp = tripUpdate.Timestamp.UnsignedLongToSignedLong();

            // The strict greater-than keeps the first entity seen on equal timestamps. Example:
            // key T1 at 100 then T1 at 100 keeps the first; T1 at 100 then T1 at 120 replaces it
            // with the second.
            if (!distinctMaxFeedItems.TryGetValue(key, out var currentBest)
                || timestamp > currentBest.TripUpdate.Timestamp.UnsignedLongToSignedLong())
            {
                distinctMaxFeedItems[key] = feedEntity;
            }
        }

        // The output order follows the dictionary's values, not necessarily the feed order.
        var tripUpdates = distinctMaxFeedItems.Values
            .Select(x => x.TripUpdate.ToMTTripUpdate(
                x.Id,
                feed.Header.GtfsRealtimeVersion))
            .ToList();

        _logger.LogDebug("GTFSServices.ToTripUpdate [{feedEntityCount}] => [{tripUpdateCount}]",
            distinctMaxFeedItems.Count, tripUpdates.Count);

        return tripUpdates;
    }

    private IList<MTAlert> ToAlerts(FeedMessage feed)
    {
        var mtAlerts = new List<MTAlert>();
        // Entities are grouped by entity id and the last one in feed order is kept. Example: ids
        // A, B, A keep the second A and B.
        var distinctMaxFeedItems = feed.Entity
            .GroupBy(e => e.Id)
            .Select(g => g.Last())
            .ToList();

        foreach (var feedEntity in distinctMaxFeedItems)
        {
            MTAlert? mtAlert = null;
            try
            {
                // Conversion errors are logged with the entity id and the entity is dropped, as in
                // ToVehiclePositions.
                mtAlert = feedEntity.Alert.ToMTAlert(feedEntity.Id, feed.Header.GtfsRealtimeVersion.OrEmpty());
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ToMTAlert on item with ID: [{id}]", feedEntity.Id);
            }

            if (mtAlert is not null) mtAlerts.Add(mtAlert);
        }

        _logger.LogDebug("GTFSServices.ToAlert [{feedEntityCount}] => [{alertCount}]", distinctMaxFeedItems.Count,
            mtAlerts.Count);
        return mtAlerts;
    }

    private string GetBasicAuthValue()
    {
        // Username and password are joined with a colon, ASCII-encoded and Base64-encoded; a null
        // password concatenates as empty, giving "user:".
        var basicAuthRaw = Convert.ToBase64String(Encoding.ASCII.GetBytes(_operatorSettings.Username + ":" + _operatorSettings.Password));
        return "Basic " + basicAuthRaw;
    }

    /// <summary>
    /// A trip update tied to a trip modification is keyed by modifications id plus affected trip
    /// id, for example "M1:T9". Otherwise the plain trip id is used, so a modified trip and an
    /// ordinary update for the same trip id stay separate in ToTripUpdates.
    /// </summary>
    private string GetTripUpdateKey(TripUpdate tripUpdate)
    {
        var modifiedTrip = tripUpdate.Trip.ModifiedTrip;
        if (modifiedTrip is not null && modifiedTrip.HasModificationsId)
        {
            return modifiedTrip.ModificationsId + ":" + modifiedTrip.AffectedTripId;
        }

        return tripUpdate.Trip.TripId;
    }
}
