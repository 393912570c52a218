namespace Prireto.Integration.GTFS.Domain;

/// <summary>
/// Domain form of one stop time update; Arrival and Departure start non-null.
/// </summary>
public class MTStopTimeUpdate
{
    public string TripUpdateId { get; set; } = string.Empty;
    public string TripId { get; set; } = string.Empty;
    public string StopId { get; set; } = string.Empty;
    public int StopSequence { get; set; }
    public string ScheduleRelationship { get; set; } = string.Empty;
    public MTStopTimeEvent Arrival { get; set; } = new();
    public MTStopTimeEvent Departure { get; set; } = new();
}

/// <summary>
/// Delay in seconds and time in POSIX seconds, each with the flag that says whether the feed gave
/// it.
/// </summary>
public class MTStopTimeEvent
{
    public int Delay { get; set; }
    public bool HasDelay { get; set; }
    public long Time { get; set; }
    public bool HasTime { get; set; }
    public int Uncertainty { get; set; }
}
