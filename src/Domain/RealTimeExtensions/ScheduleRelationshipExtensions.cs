/*
 * Maps the GTFS Realtime trip schedule relationship onto MTScheduleRelationship.
 */
using TransitRealtime;

namespace Prireto.Integration.GTFS.Domain.RealTimeExtensions;

public static class ScheduleRelationshipExtensions
{
    public static MTScheduleRelationship ToMTScheduleRelationship(
        this TripDescriptor.Types.ScheduleRelationship thisItem)
    {
        // The seven named values map one to one. Any other value falls back to Scheduled, so an
        // unrecognised relationship is handled like a normal scheduled trip instead of raising an
        // error.
        return thisItem switch
        {
            TripDescriptor.Types.ScheduleRelationship.Scheduled => MTScheduleRelationship.Scheduled,
            TripDescriptor.Types.ScheduleRelationship.Unscheduled => MTScheduleRelationship.Unscheduled,
            TripDescriptor.Types.ScheduleRelationship.Canceled => MTScheduleRelationship.Canceled,
            TripDescriptor.Types.ScheduleRelationship.Replacement => MTScheduleRelationship.Replacement,
            TripDescriptor.Types.ScheduleRelationship.Duplicated => MTScheduleRelationship.Duplicated,
            TripDescriptor.Types.ScheduleRelationship.Deleted => MTScheduleRelationship.Deleted,
            TripDescriptor.Types.ScheduleRelationship.New => MTScheduleRelationship.New,
            _ => MTScheduleRelationship.Scheduled,
        };
    }
}
