namespace Prireto.Integration.GTFS;

using System.Collections.Generic;
using System.IO.Compression;

/// <summary>
/// Wraps a map from table name to zip entry. Keys are bare table names without the ".txt"
/// extension, so the dictionary must be built with those keys or every property returns null.
/// </summary>
public class GtfsStaticFiles(Dictionary<string, ZipArchiveEntry> entries)
{
    /// <summary>
    /// The caller's dictionary is kept as is, so later changes to it show through these properties.
    /// </summary>
    private Dictionary<string, ZipArchiveEntry> dp = entries;

    public ZipArchiveEntry? Agency => this.dp.GetValueOrDefault("agency");

    public ZipArchiveEntry? Routes => this.dp.GetValueOrDefault("routes");

    public ZipArchiveEntry? Trips => this.dp.GetValueOrDefault("trips");

    public ZipArchiveEntry? StopTimes => this.dp.GetValueOrDefault("stop_times");

    public ZipArchiveEntry? Stops => this.dp.GetValueOrDefault("stops");

    public ZipArchiveEntry? Shapes => this.dp.GetValueOrDefault("shapes");

    public ZipArchiveEntry? Calendar => this.dp.GetValueOrDefault("calendar");

    public ZipArchiveEntry? CalendarDates => this.dp.GetValueOrDefault("calendar_dates");

    public ZipArchiveEntry? Transfers => this.dp.GetValueOrDefault("transfers");

    public ZipArchiveEntry? FeedInfo => this.dp.GetValueOrDefault("feed_info");
}
