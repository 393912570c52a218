/*
 * Schedule relationships with gaps at 1 and 4; the default is Scheduled.
 */
namespace Prireto.Integration.GTFS.Domain;

public enum MTScheduleRelationship
{
    Scheduled = 0,
    Unscheduled = 2,
    Canceled = 3,
    Replacement = 5,
    Duplicated = 6,
    Deleted = 7,
    New = 8
}
