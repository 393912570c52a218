using System.Globalization;

namespace Prireto.Integration.GTFS.Entities;

/// <summary>
/// A GTFS time of day, "H:MM:SS" measured from noon minus 12 hours, so hours may pass 23 for trips
/// that run past midnight.
/// </summary>
public readonly struct TimeOfDay(int hours, int minutes, int seconds)
{
    public int Hours { get; } = hours;
    public int Minutes { get; } = minutes;
    public int Seconds { get; } = seconds;

    /// <summary>
    /// Null for empty or malformed text, since feeds often leave times empty.
    /// </summary>
    public static TimeOfDay? FromString(string? text)
    {
        var parts = text?.Split(':');
        if (parts is not { Length: 3 }
            || !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out var hours)
            || !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out var minutes)
            || !int.TryParse(parts[2], NumberStyles.None, CultureInfo.InvariantCulture, out var seconds)
            || minutes > 59 || seconds > 59)
            return null;

        return new TimeOfDay(hours, minutes, seconds);
    }
}
