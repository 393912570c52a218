// Reads a static GTFS feed and the three realtime feeds as a caller of the library does, with the
// settings in appsettings.json.
using System.IO.Compression;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Prireto.Integration.GTFS;
using Prireto.Integration.GTFS.Services;
using Prireto.Integration.GTFS.StopsToShape;
using Prireto.Integration.GTFS.Utils;
using Sylvan.Data.Csv;

// Only warnings and errors reach the console, and the factory is disposed when the top-level
// program ends.
using var loggerFactory = LoggerFactory.Create(builder => builder.AddConsole().SetMinimumLevel(LogLevel.Warning));
// A minimal service provider registers the default HTTP client setup and returns its
// IHttpClientFactory.
var httpClientFactory = new ServiceCollection().AddHttpClient().BuildServiceProvider()
    .GetRequiredService<IHttpClientFactory>();
// GTFSServicesSettingsProvider reads the GTFSServicesSettings section of appsettings.json and
// throws CoreConfigurationException when that section is absent.
var services = new GTFSServices(new GTFSOperatorSettingsProvider(loggerFactory),
    new GTFSServicesSettingsProvider(loggerFactory), httpClientFactory, loggerFactory);

// IsValid turns false as soon as any issue has severity "Error", while Issues.Count counts every
// issue.
var validation = await services.ValidateFeedAsync();
Console.WriteLine(validation.IsSuccess
    ? $"Static feed valid: {validation.Value!.IsValid}, issues: {validation.Value.Issues.Count}"
    : $"Static feed not validated: {validation.Message}");

var opened = await services.OpenStaticFeedAsync();
if (opened.IsSuccess)
{
    // The caller owns the returned stream, and `await using` disposes it after the archive that
    // reads from it.
    await using var stream = opened.Value!;
    using var archive = new ZipArchive(stream);
    // Entries are keyed by name without extension, so "trips.txt" becomes "trips"; two entries
    // with the same file name in different folders make ToDictionary throw.
    var files = new GtfsStaticFiles(archive.Entries.ToDictionary(e => Path.GetFileNameWithoutExtension(e.Name)));
    var feed = new GTFSFeed();
    // Only four tables are read, so the other GTFSFeed lists stay empty; a null entry leaves its
    // list empty too.
    await Read(files.Trips, feed.Trips);
    await Read(files.StopTimes, feed.StopTimes);
    await Read(files.Stops, feed.Stops);
    await Read(files.Shapes, feed.Shapes);
    Console.WriteLine($"Static feed: {feed.Trips.Count} trips, {feed.Stops.Count} stops, {feed.Shapes.Count} shape points");

    // An empty trip list or a null first Id skips the stop search.
    if (feed.Trips.FirstOrDefault()?.Id is { } tripId)
    {
        foreach (var stop in new StopAtShapesFinder().Find(feed, tripId))
            Console.WriteLine($"  trip {stop.TripId}: stop {stop.StopId} at shape point {stop.ShapePointSequence}");
    }
}
else
{
    Console.WriteLine($"Static feed not opened: {opened.Message}");
}

// On failure Value is unset, so only Message is printed.
var vehicles = await services.LoadVehiclePositionFeedAsync();
Console.WriteLine(vehicles.IsSuccess
    ? $"Vehicle positions: {string.Join(", ", vehicles.Value!.Items.Select(v => $"{v.LabelDisplay} at {v.Latitude}/{v.Longitude}"))}"
    : $"Vehicle positions failed: {vehicles.Message}");

var tripUpdates = await services.LoadTripUpdateFeedAsync();
Console.WriteLine(tripUpdates.IsSuccess
    ? $"Trip updates: {string.Join(", ", tripUpdates.Value!.Items.Select(t => $"{t.TripId} ({t.StopTimeUpdates.Count} stops)"))}"
    : $"Trip updates failed: {tripUpdates.Message}");

var alerts = await services.LoadAlertFeedAsync();
Console.WriteLine(alerts.IsSuccess
    ? $"Alerts: {string.Join(", ", alerts.Value!.Items.Select(a => $"{a.Effect}: {a.HeaderText}"))}"
    : $"Alerts failed: {alerts.Message}");

// The list factory returns the caller's own list, so each parsed row is appended straight into the
// feed's table.
static Task Read<T>(ZipArchiveEntry? entry, IList<T> rows) where T : class, new() =>
    entry is null
        ? Task.CompletedTask
        : CsvParser.ProcessAsync<T, IList<T>>(entry, _ => rows, (CsvDataReader csv, Func<CsvDataReader, T> parse, IList<T> list) =>
        {
            list.Add(parse(csv));
            return true;
        });
