// Stands in for the maker's Prireto.Common.Core library, which is not served: only the members
// this library calls.
using System.Data;
using System.Globalization;
using Microsoft.Extensions.Configuration;

namespace Prireto.Common.Core.Extensions;

public static class ConfigurationSectionExtensions
{
    public static string? GetString(this IConfigurationSection section, string key) => section[key];

    /// <summary>
    /// An absent or unparsable value gives defaultValue.
    /// </summary>
    public static bool GetBoolean(this IConfigurationSection section, string key, bool defaultValue) =>
        bool.TryParse(section[key], out var value) ? value : defaultValue;
}

public static class StringExtensions
{
    public static string OrEmpty(this string? value) => value ?? string.Empty;

    /// <summary>
    /// Null for empty or non-numeric text.
    /// </summary>
    public static long? ToLong(this string? value) =>
        long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : null;

    /// <summary>
    /// Null for empty text or text that does not match the format.
    /// </summary>
    public static DateOnly? ToNullableDateOnlyWithFormat(this string? value, string format) =>
        DateOnly.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out var result)
            ? result
            : null;
}

public static class LongExtensions
{
    public static long UnsignedLongToSignedLong(this ulong value) => (long)value;
}

public static class IntegerListExtensions
{
    public static int ToSignedInt(this uint value) => (int)value;
}

public static class DataRecordExtensions
{
    public static string? GetString(this IDataRecord record, string name) =>
        record[name] is var value && value is DBNull ? null : Convert.ToString(value, CultureInfo.InvariantCulture);

    public static long GetLong(this IDataRecord record, string name) =>
        record[name] is var value && value is DBNull ? 0 : Convert.ToInt64(value, CultureInfo.InvariantCulture);

    public static int GetInteger(this IDataRecord record, string name) =>
        record[name] is var value && value is DBNull ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);

    /// <summary>
    /// A time span column as "HH:mm:ss" counted in total hours, so 25:10:00 stays 25:10:00; null for
    /// DBNull.
    /// </summary>
    public static string? GetTimeSpanAsString(this IDataRecord record, string name) =>
        record[name] is TimeSpan time
            ? $"{(int)time.TotalHours:00}:{time.Minutes:00}:{time.Seconds:00}"
            : null;
}
