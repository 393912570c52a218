/*
 * Turns a GTFS Realtime trip update into an MTTripUpdate, and merges an original and modified pair
 * into a single update. ToMTTripUpdate fills the trip and vehicle data first, then converts the
 * stop time updates, which copy the parent's id and trip id. Merge takes every field from the
 * original and only the modified trip reference from the modified update.
 */
using Prireto.Common.Core.Extensions;
using Prireto.Integration.GTFS.Entities;
using Prireto.Integration.GTFS.Extensions;
using TransitRealtime;

#pragma warning disable 8602
#pragma warning disable 8604

namespace Prireto.Integration.GTFS.Domain.RealTimeExtensions;

public static class TripUpdateExtensions
{
    /// <summary>
    /// The result is marked Active, and its Id and Version come from the caller.
    /// </summary>
    public static MTTripUpdate ToMTTripUpdate(this TripUpdate thisItem, string id, string version)
    {
        var result = new MTTripUpdate
        {
            Id = id,
            Timestamp = thisItem.Timestamp.UnsignedLongToSignedLong(),
            Version = version,
            Active = true
        };

        // Als Trip != null => vul TripId, TripRouteId, etc.
        if (thisItem.Trip is not null)
        {
            var trip = thisItem.Trip;
            // Each trip field is copied only when its Has flag is set, so an unset field stays
            // null instead of taking the protobuf default.
            if (trip.HasTripId)
                result.TripId = trip.TripId;

            if (trip.HasRouteId)
                result.TripRouteId = trip.RouteId;

            if (trip.HasDirectionId)
                result.TripDirectionId = trip.DirectionId.ToSignedInt();

            if (trip.HasStartDate)
                result.TripStartDate = trip.StartDate.ToNullableDateOnlyWithFormat("yyyyMMdd");

            if (trip.HasStartTime)
                result.TripStartTime = TimeOfDay.FromString(trip.StartTime).ToTimeOnly();

            // When the relationship is not set, the result keeps the default value of the
            // MTScheduleRelationship property.
            if (trip.HasScheduleRelationship)
                result.ScheduleRelationship = trip.ScheduleRelationship.ToMTScheduleRelationship();
            // A modified trip replaces the TripId set above with its affected trip id. For
            // example, a trip id "A" with affected trip id "B" ends up as TripId "B". The start
            // date and time here are parsed without Has checks.
            if (trip.ModifiedTrip is { } modifiedTrip)
            {
                result.TripId = modifiedTrip.AffectedTripId;
                result.ModifiedTrip = new ModifiedTripReference
                {
                    ModificationsId = modifiedTrip.ModificationsId,
                    AffectedTripId = modifiedTrip.AffectedTripId,
                    StartDate = modifiedTrip.StartDate.ToNullableDateOnlyWithFormat("yyyyMMdd"),
                    StartTime = TimeOfDay.FromString(modifiedTrip.StartTime).ToTimeOnly()
                };
            }
        }

        // Vehicle
        if (thisItem.Vehicle is not null)
        {
            var vehicle = thisItem.Vehicle;
            // ToLong turns the feed's string vehicle id into the numeric VehicleId.
            if (vehicle.HasId)
                result.VehicleId = vehicle.Id.ToLong();

            if (vehicle.HasLabel)
                result.VehicleLabel = vehicle.Label;

            if (vehicle.HasLicensePlate)
                result.VehicleLicensePlate = vehicle.LicensePlate;
        }

        // StopTimeUpdates
        result.StopTimeUpdates = new List<MTStopTimeUpdate>(thisItem.StopTimeUpdate.Count);
        foreach (var stu in thisItem.StopTimeUpdate)
        {
            result.StopTimeUpdates.Add(stu.ToMTStopTimeUpdate(result));
        }

        return result;
    }
    
    /// <summary>
    /// Original must be set because it is dereferenced directly. Modified may be null, and then
    /// ModifiedTrip is null. StopTimeUpdates is assigned by reference, so the result and the
    /// original share one list.
    /// </summary>
    public static MTTripUpdate Merge(this MTTripUpdateGroup group)
    {
        var original = group.Original;
        var modified = group.Modified;

        var result = new MTTripUpdate
        {
            Id = original.Id,
            VehicleId = original.VehicleId,
            VehicleLabel = original.VehicleLabel,
            VehicleLicensePlate = original.VehicleLicensePlate,
            TripId = original.TripId,
            TripRouteId = original.TripRouteId,
            TripDirectionId = original.TripDirectionId,
            TripStartTime = original.TripStartTime,
            TripStartDate = original.TripStartDate,
            ScheduleRelationship = original.ScheduleRelationship,
            StopTimeUpdates = original.StopTimeUpdates,
            Timestamp = original.Timestamp,
            Active = original.Active,
            Version = original.Version,
            ModifiedTrip = modified?.ModifiedTrip
        };

        return result;
    }
}
