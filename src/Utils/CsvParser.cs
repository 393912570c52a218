/*
 * Reads GTFS text files from a zip archive. ProcessAsync streams one entry row by row, passing
 * each row to a caller handler together with a parser cached for the entity type and state built
 * once from the reader. ValidateArchiveAsync first checks that the required files exist, then
 * checks headers and required columns of selected entries. It gathers every problem into one
 * CsvValidationResult instead of throwing. Required column names come by reflection from entity
 * properties that carry both Required and FieldName attributes, cached per type.
 */
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using Prireto.Integration.GTFS.Attributes;
using Prireto.Integration.GTFS.Entities;
using Prireto.Integration.GTFS.IO.CSV;
using Sylvan.Data.Csv;
using Serilog;

namespace Prireto.Integration.GTFS.Utils;

public static class CsvParser
{
    /// <summary>
    /// Exact file names to check; ShouldValidate also admits any other name containing "calendar".
    /// </summary>
    private static readonly HashSet<string> FilesToValidate = new()
    {
        "agency.txt", "routes.txt", "shapes.txt", "stops.txt", "trips.txt", "stop_times.txt", "calendar.txt", "calendar_dates.txt"
    };

    /// <summary>
    /// init runs once, after the header has been read and before the first row, and its state is
    /// passed to every handler call. The loop does not use handler's bool result, so every row is
    /// read.
    /// </summary>
    public static async Task ProcessAsync<T, TState>(
        ZipArchiveEntry entry,
        Func<CsvDataReader, TState> init,
        Func<CsvDataReader, Func<CsvDataReader, T>, TState, bool> handler)
        where T : class, new()
    {
        LogMemory("Before " + entry.Name);
        await using var stream = entry.Open();
        using var reader = new StreamReader(stream, Encoding.UTF8);
        await using var csv = await CsvDataReader.CreateAsync(reader);
        // The parser is obtained for this reader's header, so column positions follow this entry's
        // own column order.
        var parser = CustomCsvHelper.GetOrCreateParser<T>(csv);
        var state = init(csv);
        while (await csv.ReadAsync())
        {
            handler(csv, parser, state);
        }

        LogMemory("After " + entry.Name);
    }

    public static async Task<CsvValidationResult> ValidateArchiveAsync(Stream stream)
    {
        var result = new CsvValidationResult();

        try
        {
            // leaveOpen keeps the caller's stream open after the archive is disposed.
            using var archive = new ZipArchive(stream, ZipArchiveMode.Read, leaveOpen: true);

            ValidateRequiredFiles(archive, result);

            // Missing required files return early, so per-file checks only run on archives that
            // pass this step.
            if (!result.IsValid)
                return result;

            foreach (var entry in archive.Entries)
            {
                if (!entry.Name.EndsWith(".txt", StringComparison.OrdinalIgnoreCase))
                    continue;

                if (!ShouldValidate(entry.Name))
                    continue;

                await ValidateEntryAsync(entry, result);
            }
        }
        catch (Exception ex)
        {
            // Also catches a stream that is not a readable zip, turning it into a single error.
            result.AddError($"Fatal ZIP validation error: {ex.Message}");
        }

        return result;
    }

    #region VALIDATION

    /// <summary>
    /// Per-entity-type array of required CSV column names, filled lazily by GetRequiredFields.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, string[]> RequiredFieldCache = new();

    private static async Task ValidateEntryAsync(ZipArchiveEntry entry, CsvValidationResult result)
    {
        try
        {
            // Issues go to a local result first so each message can be prefixed with the entry
            // name. The record with-copy keeps the original severity.
            var localResult = new CsvValidationResult();
            // The extension is dropped to select the column set, e.g. "stop_times.txt" becomes
            // "stop_times".
            var fileName = Path.GetFileNameWithoutExtension(entry.Name);

            await using var stream = entry.Open();
            using var reader = new StreamReader(stream, Encoding.UTF8);
            await using var csv = await CsvDataReader.CreateAsync(reader);

            ValidateHeader(csv, localResult);
            ValidateOrdinalConsistency(csv, localResult);
            ValidateRequiredColumns(csv, fileName, localResult);

            foreach (var issue in localResult.Issues)
            {
                result.Issues.Add(issue with
                {
                    Message = $"{entry.Name}: {issue.Message}"
                });
            }
        }
        catch (Exception ex)
        {
            // An exception while opening or reading one entry becomes one error for that entry,
            // and the other entries are still validated.
            result.AddError($"{entry.Name}: {ex.Message}");
        }
    }

    private static void ValidateRequiredFiles(ZipArchive archive, CsvValidationResult result)
    {
        // Entry names are compared without regard to case, so "Stops.TXT" satisfies "stops.txt".
        var fileNames = archive.Entries.Select(e => e.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);

        var required = new[]
        {
            "agency.txt",
            "stops.txt",
            "routes.txt",
            "trips.txt",
            "stop_times.txt"
        };

        foreach (var file in required)
        {
            if (!fileNames.Contains(file))
                result.AddError($"Missing required file: {file}");
        }

        // Any entry name containing "calendar" satisfies this check, e.g. calendar_dates.txt
        // alone.
        if (!fileNames.Any(x => x.Contains("calendar", StringComparison.OrdinalIgnoreCase)))
            result.AddError("Missing calendar file (calendar.txt or calendar_dates.txt)");
    }

    private static void ValidateHeader(CsvDataReader csv, CsvValidationResult result)
    {
        // No header columns means the remaining per-column checks would have nothing to inspect,
        // so the method returns here.
        if (csv.FieldCount <= 0)
        {
            result.AddError("CSV has no columns (empty or corrupted)");
            return;
        }

        for (int i = 0; i < csv.FieldCount; i++)
        {
            var name = csv.GetName(i);

            if (string.IsNullOrWhiteSpace(name))
                result.AddError($"Header column at index {i} is empty");

            if (name.Contains('\0'))
                result.AddError($"Header column contains invalid characters: {name}");
        }
    }

    /// <summary>
    /// Looks up each header name and reports it when the lookup gives a different index or fails.
    /// Duplicated column names are caught this way.
    /// </summary>
    private static void ValidateOrdinalConsistency(CsvDataReader csv, CsvValidationResult result)
    {
        for (int i = 0; i < csv.FieldCount; i++)
        {
            var name = csv.GetName(i);

            try
            {
                var ordinal = csv.GetOrdinal(name);

                if (ordinal != i)
                {
                    result.AddError(
                        $"Header inconsistency: column '{name}' mapped to {ordinal}, expected {i}");
                }
            }
            catch (Exception ex)
            {
                result.AddError($"Failed to resolve ordinal for column '{name}': {ex.Message}");
            }
        }
    }

    private static void ValidateRequiredColumns(CsvDataReader csv, string fileName, CsvValidationResult result)
    {
        // Names outside this list get no required columns, so only the header checks apply to
        // them.
        var required = fileName switch
        {
            "agency" => GetRequiredFields<Agency>(),
            "routes" => GetRequiredFields<Route>(),
            "trips" => GetRequiredFields<Trip>(),
            "stop_times" => GetRequiredFields<StopTime>(),
            "shapes" => GetRequiredFields<Shape>(),
            "stops" => GetRequiredFields<Stop>(),
            "calendar" => GetRequiredFields<Calendar>(),
            "calendar_dates" => GetRequiredFields<CalendarDate>(),
            "transfer" => GetRequiredFields<Transfer>(),
            _ => []
        };

        foreach (var field in required)
        {
            try
            {
                // A column name absent from the header makes GetOrdinal throw; the catch reports
                // it as missing.
                var ordinal = csv.GetOrdinal(field);
                if (ordinal < 0 || ordinal >= csv.FieldCount)
                    result.AddError($"Invalid ordinal for column '{field}' in {fileName}.txt");
            }
            catch
            {
                result.AddError($"Missing required column '{field}' in {fileName}.txt");
            }
        }
    }

    /// <summary>
    /// Returns the FieldName (the CSV column name), not the property name, for properties marked
    /// both Required and FieldName. Reflection runs once per type.
    /// </summary>
    private static IEnumerable<string> GetRequiredFields<T>() where T : GTFSEntity
    {
        return RequiredFieldCache.GetOrAdd(typeof(T), type =>
            type.GetProperties()
                .Where(x => x.GetCustomAttribute<RequiredAttribute>() != null &&
                            x.GetCustomAttribute<FieldNameAttribute>() != null)
                .Select(x => x.GetCustomAttribute<FieldNameAttribute>()!.FieldName)
                .ToArray());
    }

    private static bool ShouldValidate(string fileName)
    {
        return FilesToValidate.Contains(fileName) ||
               fileName.Contains("calendar", StringComparison.OrdinalIgnoreCase);
    }

    private static async Task ValidateRowReadAsync(CsvDataReader csv, CsvValidationResult result)
    {
        var count = 0;

        try
        {
            while (count < 5 && await csv.ReadAsync())
            {
                // Force parsing of values
                for (int i = 0; i < csv.FieldCount; i++)
                {
                    _ = csv.GetValue(i);
                }
                count++;
            }
        }
        catch (Exception ex)
        {
            result.AddError($"Row parsing failed (possible corruption): {ex.Message}");
        }
    }

    #endregion

    /// <summary>
    /// GetTotalMemory(false) does not force a collection, so the figure is approximate. Bytes are
    /// divided twice by 1024 to get MB, printed with no decimals, and the stage label is padded to
    /// 30 characters.
    /// </summary>
    private static void LogMemory(string stage)
    {
        var managed = GC.GetTotalMemory(false) / 1024.0 / 1024.0;
        Log.Logger.Information("{Stage} Managed Memory: {Managed} MB", $"{stage,-30}", $"{managed:N0}");
    }
}
