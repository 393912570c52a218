/*
 * Converts one informed entity of an alert into an MTEntitySelector that points back to its parent
 * MTAlert. It is called from ToMTAlert for each entity.
 */
using Prireto.Common.Core.Extensions;
using Prireto.Integration.GTFS.Entities;
using Prireto.Integration.GTFS.Extensions;
using TransitRealtime;
using static Prireto.Common.Core.Extensions.IntegerListExtensions;
using RouteType = Prireto.Integration.GTFS.Entities.Enumerations.RouteType;

#pragma warning disable 8602

namespace Prireto.Integration.GTFS.Domain.RealTimeExtensions;

public static class EntitySelectorExtensions
{
    public static MTEntitySelector ToMTEntitySelector(this EntitySelector thisItem, MTAlert alert)
    {
        // Each Has check turns an unset optional field into null instead of the protobuf default
        // value. The route type number is cast to the local RouteType enum and stored as its name;
        // a number the enum does not name comes out as its digits.
        var result = new MTEntitySelector
        {
            AgencyId = thisItem.HasAgencyId ? thisItem.AgencyId : null,
            RouteId = thisItem.HasRouteId ? thisItem.RouteId : null,
            RouteType = thisItem.HasRouteType ? ((RouteType)thisItem.RouteType).ToString() : null,
            StopId = thisItem.HasStopId ? thisItem.StopId : null,
            Alert = alert,
            AlertId = alert.Id
        };

        // Without a trip, the trip fields of the selector are left null.
        if (thisItem.Trip is null)
            return result;

        result.TripId = thisItem.Trip.HasTripId ? thisItem.Trip.TripId : null;
        result.TripDirectionId = thisItem.Trip.HasDirectionId
            ? thisItem.Trip.DirectionId.ToSignedInt()
            : null;

        result.TripRouteId = thisItem.Trip.HasRouteId ? thisItem.Trip.RouteId : null;
        // The start time goes through TimeOfDay.FromString, and the start date is parsed as
        // yyyyMMdd, so "20240131" means 31 January 2024.
        result.TripStartTime = thisItem.Trip.HasStartTime ? TimeOfDay.FromString(thisItem.Trip.StartTime).ToTimeOnly() : null;
        result.TripStartDate = thisItem.Trip.HasStartDate ? thisItem.Trip.StartDate.ToNullableDateOnlyWithFormat("yyyyMMdd") : null;
        // Unlike the other trip fields, the schedule relationship is written without a Has check.
        // An unset value is stored as the name of the enum's default member.
        result.TripScheduleRelationship = thisItem.Trip.ScheduleRelationship.ToString();

        return result;
    }
}
