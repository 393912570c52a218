namespace Prireto.Integration.GTFS.Domain;

/// <summary>
/// Domain form of one realtime alert. ActivePeriods starts non-null, so its Start and End can be
/// set in an object initializer.
/// </summary>
public class MTAlert
{
    public string Id { get; set; } = string.Empty;
    public MTCause Cause { get; set; }
    public MTEffect Effect { get; set; }
    public MTSeverityLevel SeverityLevel { get; set; }
    public MTActivePeriod ActivePeriods { get; set; } = new();
    public string Version { get; set; } = string.Empty;
    public bool Active { get; set; }
    public string? Url { get; set; }
    public string? HeaderText { get; set; }
    public string? DescriptionText { get; set; }
    public IList<MTEntitySelector> InformedEntities { get; set; } = new List<MTEntitySelector>();
}

/// <summary>
/// Start and end of an alert in POSIX seconds; null when the alert has no active period.
/// </summary>
public class MTActivePeriod
{
    public long? Start { get; set; }
    public long? End { get; set; }
}
