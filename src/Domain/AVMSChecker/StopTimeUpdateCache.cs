/*
 * Flat record of one stop time update, keyed by trip, stop and trip update id. Arrival delay,
 * arrival time and stop sequence are nullable and may be absent, while departure fields are plain
 * values that read as zero when unset.
 */
namespace Prireto.Integration.GTFS.Domain.AVMSChecker;

public class StopTimeUpdateCache
{
    public Guid Id { get; set; }
    public long? RealtimeFeedId { get; set; }
    public int? ArrivalDelay { get; set; }
    public long? ArrivalTime { get; set; }
    public int ArrivalUncertainty { get; set; }
    public int DepartureDelay { get; set; }
    public long DepartureTime { get; set; }
    public int DepartureUncertainty { get; set; }
    public int? StopSequence { get; set; }
    /// <summary>
    /// The schedule relationship is kept as text rather than an enum, and it is empty until set.
    /// </summary>
    public string ScheduleRelationship { get; set; } = string.Empty;
    public string StopId { get; set; } = string.Empty;
    public string TripId { get; set; } = string.Empty;
    public string TripUpdateId { get; set; } = string.Empty;
    /// <summary>
    /// DateTime.Now is read when the object is constructed, so CreateDate is local machine time,
    /// not UTC and not the feed timestamp.
    /// </summary>
    public DateTime CreateDate { get; set; } = DateTime.Now;
}
