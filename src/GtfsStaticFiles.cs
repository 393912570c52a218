/*
 * Gives named access to the entries of a GTFS static feed archive, keyed by each file's base name
 * such as stop_times; every property looks up one fixed key and yields null when the dictionary
 * lacks it.
 */
namespace Prireto.Integration.GTFS;

using System.Collections.Generic;
using System.IO.Compression;

public class GtfsStaticFiles(Dictionary<string, ZipArchiveEntry> entries)
{
    /// <summary>
    /// The caller's dictionary is held by reference, so later changes to it show in these
    /// properties, and key matching uses that dictionary's own comparer.
    /// </summary>
    private Dictionary<string, ZipArchiveEntry> _entries = entries;

    public ZipArchiveEntry? Agency => this._entries.GetValueOrDefault("agency");

    public ZipArchiveEntry? Routes => this._entries.GetValueOrDefault("routes");

    public ZipArchiveEntry? Trips => this._entries.GetValueOrDefault("trips");

    /// <summary>
    /// The key keeps the underscored file name, not the property's Pascal case.
    /// </summary>
    public ZipArchiveEntry? StopTimes => this._entries.GetValueOrDefault("stop_times");

    public ZipArchiveEntry? Stops => this._entries.GetValueOrDefault("stops");

    public ZipArchiveEntry? Shapes => this._entries.GetValueOrDefault("shapes");

    public ZipArchiveEntry? Calendar => this._entries.GetValueOrDefault("calendar");

    public ZipArchiveEntry? CalendarDates => this._entries.GetValueOrDefault("calendar_dates");

    public ZipArchiveEntry? Transfers => this._entries.GetValueOrDefault("transfers");

    public ZipArchiveEntry? FeedInfo => this._entries.GetValueOrDefault("feed_info");
}
