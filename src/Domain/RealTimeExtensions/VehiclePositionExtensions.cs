/*
 * Turns a GTFS Realtime vehicle position into an MTVehiclePosition, marked active and stamped with
 * the caller's version. Statuses go through the enum mappers, and the vehicle, position and trip
 * parts are copied only when the message contains them.
 */
using Prireto.Common.Core.Extensions;
using Prireto.Integration.GTFS.Entities;
using Prireto.Integration.GTFS.Extensions;
using TransitRealtime;

#pragma warning disable 8602

namespace Prireto.Integration.GTFS.Domain.RealTimeExtensions;

public static class VehiclePositionExtensions
{
    public static MTVehiclePosition ToMTVehiclePosition(this VehiclePosition thisItem, string version)
    {
        var result = new MTVehiclePosition
        {
            CurrentStatus = thisItem.CurrentStatus.ToMTVehicleStopStatus(),
            StopId = thisItem.StopId,
            Timestamp = thisItem.Timestamp.UnsignedLongToSignedLong(),
            CurrentStopSequence = thisItem.CurrentStopSequence.ToSignedInt(),
            OccupancyStatus = thisItem.OccupancyStatus.ToMTOccupancyStatus(),
            CongestionLevel = thisItem.CongestionLevel.ToMTCongestionLevel(),
            Version = version,
            Active = true
        };

        // Vehicle fields keep their Has checks, so a missing id, label or plate stays null.
        if (thisItem.Vehicle is { } vehicle)
        {
            if (vehicle.HasId)
                result.VehicleId = vehicle.Id.ToLong();

            if (vehicle.HasLabel)
                result.Label = vehicle.Label;

            if (vehicle.HasLicensePlate)
                result.LicensePlate = vehicle.LicensePlate;
        }

        // Without a position, bearing, latitude, longitude, odometer and speed all stay at zero,
        // which cannot be told apart from a real reading at 0,0.
        if (thisItem.Position is { } pos)
        {
            result.Bearing = pos.Bearing;
            result.Latitude = pos.Latitude;
            result.Longitude = pos.Longitude;
            result.Odometer = pos.Odometer;
            result.Speed = pos.Speed;
        }

        // Unlike TripUpdateExtensions, the trip fields here are copied without Has checks. An
        // unset trip id or route id gets the getter's default instead of null, and the direction
        // is always set.
        if (thisItem.Trip is { } trip)
        {
            result.TripId = trip.TripId;
            result.TripRouteId = trip.RouteId;
            result.TripDirectionId = trip.DirectionId.ToSignedInt();
            result.TripStartTime = TimeOfDay.FromString(trip.StartTime).ToTimeOnly();
            // The start date is parsed as yyyyMMdd, as in the other converters.
            result.TripStartDate = trip.StartDate.ToNullableDateOnlyWithFormat("yyyyMMdd");
        }

        return result;
    }
}
