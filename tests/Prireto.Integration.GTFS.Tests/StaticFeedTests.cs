/*
 * Tests OpenStaticFeedAsync and ValidateFeedAsync against a local feed file or a feed served by
 * FeedServer, and calls CsvParser.ValidateArchiveAsync directly on altered copies of the sample
 * zip. The service tests change Operator to choose the local file; the archive tests need no
 * settings and check the issue messages word for word.
 */
using System.IO.Compression;
using Prireto.Integration.GTFS.Utils;
using Xunit;

namespace Prireto.Integration.GTFS.Tests;

public class StaticFeedTests : SharedSettingsTest
{
    [Fact]
    public async Task OpenStaticFeedReturnsTheValidatedLocalFeedFromItsStart()
    {
        Operator.UseLocalStaticFeed = true;
        Operator.LocalStaticFeedPath = GtfsZip.Write();

        var response = await CreateServices().OpenStaticFeedAsync();

        Assert.True(response.IsSuccess, response.Message);
        await using var stream = response.Value!;
        // The returned stream is positioned at its start, so ZipArchive can read it at once.
        Assert.Equal(0, stream.Position);
        using var archive = new ZipArchive(stream);
        Assert.NotNull(archive.GetEntry("stops.txt"));
    }

    [Fact]
    public async Task OpenStaticFeedDownloadsToATemporaryFileThatGoesWithTheStream()
    {
        using var server = new FeedServer(new() { ["/gtfs.zip"] = (200, File.ReadAllBytes(GtfsZip.Write())) }, maxRequests: 1);

        var response = await CreateServices().OpenStaticFeedAsync();

        Assert.True(response.IsSuccess, response.Message);
        // A downloaded feed is kept in a temporary file whose stream is returned, and disposing
        // that stream deletes the file.
        var path = ((FileStream)response.Value!).Name;
        Assert.True(File.Exists(path));
        await response.Value!.DisposeAsync();
        Assert.False(File.Exists(path));
    }

    [Fact]
    public async Task InvalidStaticFeedGivesAnErrorAndLogsItsIssues()
    {
        Operator.UseLocalStaticFeed = true;
        Operator.LocalStaticFeedPath = GtfsZip.Write(new() { ["stops.txt"] = null });
        var services = CreateServices();

        var response = await services.OpenStaticFeedAsync();
        // On an invalid feed, opening fails outright and its issues are written to the log.
        // Validation succeeds as a call and reports IsValid false.
        var validation = await services.ValidateFeedAsync();

        Assert.False(response.IsSuccess);
        Assert.Contains(Logs.Messages, m => m.Contains("Missing required file: stops.txt"));
        Assert.True(validation.IsSuccess);
        Assert.False(validation.Value!.IsValid);
    }

    [Fact]
    public async Task ValidateFeedAcceptsAGoodFeed()
    {
        Operator.UseLocalStaticFeed = true;
        Operator.LocalStaticFeedPath = GtfsZip.Write();

        var response = await CreateServices().ValidateFeedAsync();

        Assert.True(response.IsSuccess, response.Message);
        Assert.True(response.Value!.IsValid, string.Join("; ", response.Value.Issues));
        // The validated file is closed again, so it can be opened exclusively.
        new FileStream(Operator.LocalStaticFeedPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
    }
}

public class ArchiveValidationTests
{
    private static async Task<List<string>> Errors(Dictionary<string, string?> changes)
    {
        // Each call writes a fresh zip with the given changes. Every case here must be invalid,
        // and only the issue messages are returned.
        await using var stream = File.OpenRead(GtfsZip.Write(changes));
        var result = await CsvParser.ValidateArchiveAsync(stream);
        Assert.False(result.IsValid);
        return result.Issues.Select(i => i.Message).ToList();
    }

    [Fact]
    public async Task MissingFilesAreReported()
    {
        var errors = await Errors(new() { ["trips.txt"] = null, ["calendar.txt"] = null, ["calendar_dates.txt"] = null });

        // Missing trips.txt and both calendar files give exactly two messages, in this order: one
        // for the missing trips file and one for the calendar pair.
        Assert.Equal(new[] { "Missing required file: trips.txt", "Missing calendar file (calendar.txt or calendar_dates.txt)" }, errors);
    }

    [Fact]
    public async Task HeaderFaultsAreReportedWithTheEntryName()
    {
        var errors = await Errors(new()
        {
            ["stops.txt"] = "stop_name,stop_lat,stop_lon\nFirst,52.0,4.0\n",
            ["routes.txt"] = "route_id,,route_type\nR1,A1,3\n"
        });

        // Each header issue is prefixed with the name of its entry.
        Assert.Contains("stops.txt: Missing required column 'stop_id' in stops.txt", errors);
        Assert.Contains("routes.txt: Header column at index 1 is empty", errors);
    }

    [Fact]
    public async Task AStreamThatIsNotAZipIsAFatalError()
    {
        var result = await CsvParser.ValidateArchiveAsync(new MemoryStream("not a zip"u8.ToArray()));

        // A stream that is not a zip yields a single fatal issue rather than an exception.
        Assert.StartsWith("Fatal ZIP validation error:", Assert.Single(result.Issues).Message);
    }
}
