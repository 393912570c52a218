/*
 * Converts one stop time update of a trip update into an MTStopTimeUpdate, linked to its parent
 * MTTripUpdate through the parent's id and trip id.
 */
using Prireto.Common.Core.Extensions;
using TransitRealtime;
using TripUpdate = TransitRealtime.TripUpdate;

#pragma warning disable 8602

namespace Prireto.Integration.GTFS.Domain.RealTimeExtensions;

public static class StopTimeUpdateExtensions
{
    /// <summary>
    /// The parent's Id and TripId are read at call time, so both must be final before this is
    /// called.
    /// </summary>
    public static MTStopTimeUpdate ToMTStopTimeUpdate(this TripUpdate.Types.StopTimeUpdate thisItem, MTTripUpdate mainItem)
    {
        var result = new MTStopTimeUpdate
        {
            TripUpdateId = mainItem.Id,
            TripId = mainItem.TripId.OrEmpty(),
            StopId = thisItem.StopId,
            StopSequence = thisItem.StopSequence.ToSignedInt(),
            ScheduleRelationship = thisItem.ScheduleRelationship.ToString()
        };

        // Arrival
        if (thisItem.Arrival is not null)
        {
            result.Arrival.Delay = thisItem.Arrival.Delay;
            result.Arrival.HasDelay = thisItem.Arrival.HasDelay;
            result.Arrival.Time = thisItem.Arrival.Time;
            result.Arrival.HasTime = thisItem.Arrival.HasTime;
            result.Arrival.Uncertainty = thisItem.Arrival.Uncertainty;
        }

        // Departure
        if (thisItem.Departure is not null)
        {
            result.Departure.Delay = thisItem.Departure.Delay;
            result.Departure.HasDelay = thisItem.Departure.HasDelay;
            result.Departure.Time = thisItem.Departure.Time;
            result.Departure.HasTime = thisItem.Departure.HasTime;
            result.Departure.Uncertainty = thisItem.Departure.Uncertainty;
        }

        return result;
    }
}
