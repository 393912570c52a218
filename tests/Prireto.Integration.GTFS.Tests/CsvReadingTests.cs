/*
 * Tests the attribute-driven CSV reader through the GtfsZip helpers. Rows are written into an
 * in-memory zip entry, read back into typed objects and checked property by property. The tests
 * cover a full feed load, conversion of cells by property type with a custom converter, and the
 * error raised for a missing required column.
 */
using System.Globalization;
using System.IO.Compression;
using System.Text;
using Prireto.Integration.GTFS.Attributes;
using Prireto.Integration.GTFS.Entities.Enumerations;
using Prireto.Integration.GTFS.Interfaces;
using Xunit;

namespace Prireto.Integration.GTFS.Tests;

public class CsvReadingTests
{
    /// <summary>
    /// Uppercases the cell; a null cell stays null.
    /// </summary>
    public class UpperCaseConverter : IGtfsValueConverter
    {
        public object? Convert(string? value) => value?.ToUpperInvariant();
    }

    public class Row
    {
        [FieldName("kind")] public RouteType Kind { get; set; }
        [FieldName("maybe_kind")] public RouteType? MaybeKind { get; set; }
        [FieldName("flag")] public bool Flag { get; set; }
        [FieldName("count")] public int? Count { get; set; }
        [FieldName("code", ConverterType = typeof(UpperCaseConverter))] public string Code { get; set; } = string.Empty;
        [FieldName("absent")] public string Absent { get; set; } = "preset";
        public string Unbound { get; set; } = "unbound";
    }

    public class RowWithRequiredColumn
    {
        [Required, FieldName("absent")] public string Absent { get; set; } = string.Empty;
    }

    /// <summary>
    /// The archive and writer must be disposed before ToArray, or the zip's central directory is
    /// not yet written; leaveOpen keeps the stream usable for that copy.
    /// </summary>
    private static async Task<List<T>> ReadAsync<T>(string csv) where T : class, new()
    {
        using var stream = new MemoryStream();
        using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, leaveOpen: true))
        using (var writer = new StreamWriter(archive.CreateEntry("rows.txt").Open(), Encoding.UTF8))
            writer.Write(csv);
        using var read = new ZipArchive(new MemoryStream(stream.ToArray()));
        var rows = new List<T>();
        await GtfsZip.Read(read.GetEntry("rows.txt")!, rows);
        return rows;
    }

    [Fact]
    public async Task TablesOfAFeedAreReadIntoAGTFSFeed()
    {
        // nl-NL uses a comma as its decimal separator, so the test shows that values such as 4.01
        // are parsed independently of the current culture.
        CultureInfo.CurrentCulture = new CultureInfo("nl-NL");
        var feed = await GtfsZip.LoadAsync(GtfsZip.Write());
        // stop_lon comes first in this file, which shows that columns bind by header name rather
        // than by position.
        var reordered = await GtfsZip.LoadAsync(GtfsZip.Write(new() { ["stops.txt"] = "stop_lon,stop_lat,stop_id\n4.5,51.5,S9\n" }));

        Assert.Equal(new[] { "A1", "A2" }, feed.Agencies.Select(a => a.Id));
        Assert.Equal(("R2", "A2"), (feed.Routes[1].Id, feed.Routes[1].AgencyId));
        Assert.Equal(("T1", "R1", "WK", "SH1"), (feed.Trips[0].Id, feed.Trips[0].RouteId, feed.Trips[0].ServiceId, feed.Trips[0].ShapeId));
        Assert.Equal("", feed.Trips[1].ShapeId);
        Assert.Equal(("S2", 52.0, 4.01), (feed.Stops[1].Id, feed.Stops[1].Latitude, feed.Stops[1].Longitude));
        Assert.Equal(("S9", 51.5, 4.5), (reordered.Stops[0].Id, reordered.Stops[0].Latitude, reordered.Stops[0].Longitude));
        Assert.Equal(("T1", "S3", 3), (feed.StopTimes[1].TripId, feed.StopTimes[1].StopId, feed.StopTimes[1].StopSequence));
        Assert.Equal(("SH1", 52.0, 4.02, 5), (feed.Shapes[0].Id, feed.Shapes[0].Latitude, feed.Shapes[0].Longitude, feed.Shapes[0].Sequence));
        Assert.Equal(2, feed.Calendars.Count);
        Assert.Equal("WE", feed.CalendarDates[1].ServiceId);
        Assert.Equal(("S3", "S4"), (feed.Transfers[1].FromStopId, feed.Transfers[1].ToStopId));
    }

    [Fact]
    public async Task CellsAreConvertedByTheRulesOfTheirPropertyType()
    {
        // Row 1: header KIND binds to kind regardless of case, 3 gives Bus, an empty maybe_kind
        // gives null, 1 gives true and ab is uppercased. Row 2: ferry parses by name, xyz gives
        // Tram for the nullable, the text true gives false, x gives 0 and an empty code gives "".
        // Row 3: 99 stays as an undefined RouteType.
        var rows = await ReadAsync<Row>("KIND,maybe_kind,flag,count,code\n3,,1,7,ab\nferry,xyz,true,x,\n99,,0,,c\n");

        Assert.Equal((RouteType.Bus, (RouteType?)null, true, (int?)7, "AB"), (rows[0].Kind, rows[0].MaybeKind, rows[0].Flag, rows[0].Count, rows[0].Code));
        Assert.Equal((RouteType.Ferry, (RouteType?)RouteType.Tram, false, (int?)0, ""), (rows[1].Kind, rows[1].MaybeKind, rows[1].Flag, rows[1].Count, rows[1].Code));
        Assert.Equal(((RouteType)99, false), (rows[2].Kind, rows[2].Flag));
        // Absent keeps its initializer because the CSV has no absent column, and Unbound has no
        // FieldName at all.
        Assert.All(rows, r => Assert.Equal(("preset", "unbound"), (r.Absent, r.Unbound)));
    }

    [Fact]
    public async Task MissingRequiredColumnThrows()
    {
        // A required property with no matching column makes the read throw InvalidDataException,
        // whose message quotes the column name.
        var error = await Assert.ThrowsAsync<InvalidDataException>(() => ReadAsync<RowWithRequiredColumn>("other\n1\n"));

        Assert.Contains("'absent'", error.Message);
    }
}
