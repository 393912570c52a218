/*
 * Shared fixtures for the test classes. FeedServer answers HTTP feed requests, LogCollector
 * captures log messages, SharedSettingsTest hands each test the shared settings and restores them
 * afterwards, and GtfsZip writes and loads a small static feed. Tests that touch settings or the
 * server derive from SharedSettingsTest and join one xUnit collection, so they run one at a time,
 * which the fixed listener prefix also needs.
 */
using System.IO.Compression;
using System.Net;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Prireto.Integration.GTFS.Domain;
using Prireto.Integration.GTFS.Entities;
using Prireto.Integration.GTFS.Services;
using Prireto.Integration.GTFS.Utils;
using Xunit;

namespace Prireto.Integration.GTFS.Tests;

/// <summary>
/// Serves fixed responses by path on 127.0.0.1, for a bounded number of requests, and records the
/// Authorization header of each request.
/// </summary>
public sealed class FeedServer : IDisposable
{
    /// <summary>
    /// The feed URLs in the test settings point at this fixed prefix, so only one FeedServer can
    /// listen at a time.
    /// </summary>
    public const string Prefix = "http://127.0.0.1:47811/";
    private readonly HttpListener _listener = new();
    public List<string?> Authorizations { get; } = new();

    public FeedServer(Dictionary<string, (int Status, byte[] Body)> responses, int maxRequests = 3)
    {
        _listener.Prefixes.Add(Prefix);
        _listener.Start();
        // Requests are served on a background task that is not awaited, and its loop ends after
        // maxRequests requests or once the listener stops.
        _ = Task.Run(async () =>
        {
            for (var i = 0; i < maxRequests && _listener.IsListening; i++)
            {
                var context = await _listener.GetContextAsync();
                // The header value is null when a request has none. The lock guards the list,
                // which the test thread reads while this task adds to it.
                lock (Authorizations) Authorizations.Add(context.Request.Headers["Authorization"]);
                // A path with no configured response gets a 404 with an empty body.
                var (status, body) = responses.GetValueOrDefault(context.Request.Url!.AbsolutePath, (404, []));
                context.Response.StatusCode = status;
                await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            }
        });
    }

    public void Dispose() => _listener.Close();
}

public sealed class LogCollector : ILoggerProvider, ILogger
{
    /// <summary>
    /// One instance is both provider and logger, so every category writes to this one list. The
    /// list is locked because logging can come from other threads.
    /// </summary>
    public List<string> Messages { get; } = new();
    public ILogger CreateLogger(string categoryName) => this;
    public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;
    public bool IsEnabled(LogLevel logLevel) => true;

    public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception,
        Func<TState, Exception?, string> formatter)
    {
        lock (Messages) Messages.Add(formatter(state, exception));
    }

    public void Dispose()
    {
    }
}

/// <summary>
/// xUnit runs the tests of one collection one after another, never in parallel, which both the
/// shared settings and the single listener prefix need.
/// </summary>
[CollectionDefinition("Settings")]
public class SettingsCollection;

/// <summary>
/// The settings objects are static and shared once read, so tests that change them run in one
/// collection and each test puts the values from appsettings.json back when it ends.
/// </summary>
[Collection("Settings")]
public abstract class SharedSettingsTest : IDisposable
{
    protected readonly LogCollector Logs = new();
    protected readonly GTFSOperatorSettings Operator;
    protected readonly GTFSServicesSettings Services;
    private readonly GTFSOperatorSettings _operatorCopy;
    private readonly GTFSServicesSettings _servicesCopy;

    protected SharedSettingsTest()
    {
        // The providers return the statically cached settings, so Operator and Services are the
        // same objects GTFSServices reads, and changes made in a test reach the services.
        var loggerFactory = LoggerFactory.Create(builder => builder.AddProvider(Logs));
        Operator = new GTFSOperatorSettingsProvider(loggerFactory).Get();
        Services = new GTFSServicesSettingsProvider(loggerFactory).Get();
        // Snapshots of the values at construction, which Dispose copies back.
        _operatorCopy = Copy(Operator, new GTFSOperatorSettings());
        _servicesCopy = Copy(Services, new GTFSServicesSettings());
    }

    protected GTFSServices CreateServices()
    {
        // A new provider pair over the same shared settings, with logs going to this test's
        // collector; the ServiceCollection supplies a default IHttpClientFactory.
        var loggerFactory = LoggerFactory.Create(builder => builder.AddProvider(Logs));
        var httpClientFactory = new ServiceCollection().AddHttpClient().BuildServiceProvider()
            .GetRequiredService<IHttpClientFactory>();
        return new GTFSServices(new GTFSOperatorSettingsProvider(loggerFactory),
            new GTFSServicesSettingsProvider(loggerFactory), httpClientFactory, loggerFactory);
    }

    /// <summary>
    /// A shallow copy of every public property, so settings that hold references are shared rather
    /// than cloned.
    /// </summary>
    private static T Copy<T>(T from, T to)
    {
        foreach (var property in typeof(T).GetProperties())
            property.SetValue(to, property.GetValue(from));
        return to;
    }

    public void Dispose()
    {
        // The values are copied into the existing objects rather than replacing them, so the
        // cached settings instance stays the one later tests get.
        Copy(_operatorCopy, Operator);
        Copy(_servicesCopy, Services);
    }
}

/// <summary>
/// A small static feed: two agencies and routes, three trips (T2 without a shape), four stops
/// along latitude 52, and shape points that pass the stops.
/// </summary>
public static class GtfsZip
{
    /// <summary>
    /// Some rows are out of order (T1's S3 before S2, SH1's point 5 first), stops.txt spells
    /// STOP_LAT in capitals, T2 has an empty shape_id, and the transfer S2-S4 links stops of
    /// different routes. Tests that use these tables as they are still expect the feed to be valid.
    /// </summary>
    public static readonly Dictionary<string, string> Tables = new()
    {
        ["agency.txt"] = "agency_id,agency_name,agency_url,agency_timezone\nA1,One,http://one.test,Europe/Amsterdam\nA2,Two,http://two.test,Europe/Amsterdam\n",
        ["routes.txt"] = "route_id,agency_id,route_short_name,route_type\nR1,A1,1,3\nR2,A2,2,3\n",
        ["trips.txt"] = "route_id,service_id,trip_id,shape_id\nR1,WK,T1,SH1\nR1,WK,T2,\nR2,WE,T3,SH2\n",
        ["stops.txt"] = "stop_id,stop_name,STOP_LAT,stop_lon\nS1,First,52.0,4.0\nS2,Second,52.0,4.01\nS3,Third,52.0,4.02\nS4,Fourth,52.0,4.03\n",
        ["stop_times.txt"] = "trip_id,arrival_time,departure_time,stop_id,stop_sequence\nT1,08:00:00,08:00:00,S1,1\nT1,08:10:00,08:10:00,S3,3\nT1,08:05:00,08:05:00,S2,2\nT2,09:00:00,09:00:00,S1,1\nT2,09:05:00,09:05:00,S2,2\nT3,10:00:00,10:00:00,S3,1\nT3,10:05:00,10:05:00,S4,2\n",
        ["shapes.txt"] = "shape_id,shape_pt_lat,shape_pt_lon,shape_pt_sequence\nSH1,52.0,4.02,5\nSH1,52.0,4.0,1\nSH1,52.0,4.005,2\nSH1,52.0,4.01,3\nSH1,52.0,4.015,4\nSH2,52.0,4.02,1\nSH2,52.001,4.03,2\n",
        ["calendar.txt"] = "service_id,monday,tuesday,wednesday,thursday,friday,saturday,sunday,start_date,end_date\nWK,1,1,1,1,1,0,0,20260101,20261231\nWE,0,0,0,0,0,1,1,20260101,20261231\n",
        ["calendar_dates.txt"] = "service_id,date,exception_type\nWK,20261225,2\nWE,20261226,1\n",
        ["transfers.txt"] = "from_stop_id,to_stop_id,transfer_type\nS1,S2,0\nS3,S4,0\nS2,S4,0\n",
    };

    /// <summary>
    /// Writes the tables, with the changes given (a null text leaves the file out), to a temporary
    /// zip and returns its path.
    /// </summary>
    public static string Write(Dictionary<string, string?>? changes = null)
    {
        var path = Path.Combine(Path.GetTempPath(), $"gtfs-{Guid.NewGuid():N}.zip");
        using var archive = ZipFile.Open(path, ZipArchiveMode.Create);
        // The value type is widened to string? so that a change can set an entry to null; a change
        // with a new name adds a file.
        var tables = Tables.ToDictionary(t => t.Key, string? (t) => t.Value);
        foreach (var change in changes ?? new())
            tables[change.Key] = change.Value;
        // Entries whose text is null are left out of the archive.
        foreach (var (name, text) in tables.Where(t => t.Value != null))
        {
            // Disposing the writer flushes the text into the entry before the archive is closed.
            using var writer = new StreamWriter(archive.CreateEntry(name).Open());
            writer.Write(text);
        }

        return path;
    }

    /// <summary>
    /// Reads the feed's tables into a GTFSFeed the way a caller does: GtfsStaticFiles over the
    /// entries keyed by bare table name, and CsvParser.ProcessAsync for each table.
    /// </summary>
    public static async Task<GTFSFeed> LoadAsync(string path)
    {
        using var archive = ZipFile.OpenRead(path);
        // Entries are keyed by file name without extension, such as stop_times. The null-forgiving
        // reads below assume all nine tables are present, as they are in the default tables; fare
        // and frequency tables are not read.
        var files = new GtfsStaticFiles(archive.Entries.ToDictionary(e => Path.GetFileNameWithoutExtension(e.Name)));
        var feed = new GTFSFeed();
        await Read(files.Agency!, feed.Agencies);
        await Read(files.Routes!, feed.Routes);
        await Read(files.Trips!, feed.Trips);
        await Read(files.Stops!, feed.Stops);
        await Read(files.StopTimes!, feed.StopTimes);
        await Read(files.Shapes!, feed.Shapes);
        await Read(files.Calendar!, feed.Calendars);
        await Read(files.CalendarDates!, feed.CalendarDates);
        await Read(files.Transfers!, feed.Transfers);
        return feed;
    }

    public static Task Read<T>(ZipArchiveEntry entry, IList<T> rows) where T : class, new() =>
        CsvParser.ProcessAsync<T, IList<T>>(entry, _ => rows, (csv, parse, list) =>
        {
            // Each parsed row is added to the caller's list, which the factory returns as the
            // target, and the callback returns true for every row.
            list.Add(parse(csv));
            return true;
        });
}
