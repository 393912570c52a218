/*
 * Narrows a GTFS feed to a chosen set of routes or stops. Each filter reads the input feed and
 * writes only to a new GTFSFeed, copying in every record that the kept records reference. Each
 * pass builds ID sets (routes, trips, services, shapes, stops, agencies, fares) from one
 * collection and uses them to select records from the next, so the passes must run in the order
 * written: a set is read only after the loop that fills it. The routes filter spreads outward from
 * routes to trips, stop times and stops. The stops filter first finds the trips that call at a
 * chosen stop and then spreads outward from those trips.
 */
using System;
using System.Collections.Generic;
using Prireto.Integration.GTFS.Entities;
using Prireto.Integration.GTFS.Interfaces;

namespace Prireto.Integration.GTFS.Filters
{
    /// <summary>
    /// Gives callers one Filter call for both filters; each override returns a new feed rather than
    /// changing the one passed in.
    /// </summary>
    public abstract class GTFSFeedFilter
    {
        public abstract IGTFSFeed Filter(IGTFSFeed feed);
    }

    public class GTFSFeedRoutesFilter : GTFSFeedFilter
    {
        /// <summary>
        /// Predicate deciding which routes seed the result; every other record in the output is
        /// derived from the routes it accepts.
        /// </summary>
        private Func<Route,bool> _routesFilter;

        public GTFSFeedRoutesFilter(Func<Route,bool> routesFilter)
        {
            _routesFilter = routesFilter;
        }

        /// <summary>
        /// The lambda captures routeIds itself, not a copy, so changes to that set before Filter
        /// runs change which routes match.
        /// </summary>
        public GTFSFeedRoutesFilter(HashSet<string> routeIds)
        {
            _routesFilter = (Route r) => routeIds.Contains(r.Id);
        }
        
        /// <summary>
        /// Walks the feed in dependency order. Routes give route and agency IDs, trips of kept
        /// routes give trip, service and shape IDs, and stop times of kept trips give stop IDs. The
        /// remaining collections are then matched against those sets.
        /// </summary>
        public override IGTFSFeed Filter(IGTFSFeed feed)
        {
            GTFSFeed filteredFeed = new GTFSFeed();
            
            var keptRouteIds = new  HashSet<string>();
            HashSet<string> keptAgencyIds = new HashSet<string>();
            foreach (Route route in feed.Routes)
            {
                if (_routesFilter(route))
                {
                    filteredFeed.Routes.Add(route);
                    keptRouteIds.Add(route.Id);
                    keptAgencyIds.Add(route.AgencyId);
                }
            }
            
            // A trip is kept only through its route. Null service IDs and blank or whitespace
            // shape IDs are not recorded, so no calendar or shape is pulled in by them.
            var keptServiceIds = new HashSet<string>();
            var keptTripIds = new HashSet<string>();
            var keptShapeIds = new HashSet<string>();
            foreach (Trip trip in feed.Trips)
            {
                if (trip.RouteId != null && keptRouteIds.Contains(trip.RouteId))
                {
                    filteredFeed.Trips.Add(trip);
                    if (trip.Id != null) keptTripIds.Add(trip.Id);
                    if (trip.ServiceId != null) keptServiceIds.Add(trip.ServiceId);
                    if (!string.IsNullOrWhiteSpace(trip.ShapeId)) keptShapeIds.Add(trip.ShapeId);
                }
            }

            
            // A stop is kept only if some kept trip has a stop time there; any other stop is
            // dropped.
            var keptStopIds = new HashSet<string>();
            foreach (StopTime stopTime in feed.StopTimes)
            {
                if (keptTripIds.Contains(stopTime.TripId))
                {
                    filteredFeed.StopTimes.Add(stopTime);
                    keptStopIds.Add(stopTime.StopId);
                }
            }

            foreach (Stop stop in feed.Stops)
            {
                if (keptStopIds.Contains(stop.Id))
                {
                    keptStopIds.Add(stop.Id);
                    filteredFeed.Stops.Add(stop);
                }
            }

            // Agencies come from the AgencyId values of the kept routes; an ID with no matching
            // agency record adds nothing.
            foreach (Agency agency in feed.Agencies)
            {
                if (keptAgencyIds.Contains(agency.Id))
                {
                    filteredFeed.Agencies.Add(agency);
                }
            }
            
            // Calendars and calendar dates share one service ID set, so both kinds of service
            // definition follow the kept trips.
            foreach (Calendar calendar in feed.Calendars)
            {
                if (keptServiceIds.Contains(calendar.ServiceId))
                {
                    filteredFeed.Calendars.Add(calendar);
                }
            }
            
            foreach (CalendarDate calendarDate in feed.CalendarDates)
            {
                if (keptServiceIds.Contains(calendarDate.ServiceId))
                {
                    filteredFeed.CalendarDates.Add(calendarDate);
                }
            }
            
            // Fares are reached in two steps: first the fare rules naming a kept route, then the
            // fare attributes whose FareId one of those rules uses. A fare rule with a null route
            // ID is dropped.
            var keptFareIds = new HashSet<string>();
            foreach (FareRule fareRule in feed.FareRules)
            {
                if (fareRule.RouteId != null && keptRouteIds.Contains(fareRule.RouteId))
                {
                    filteredFeed.FareRules.Add(fareRule);
                    if (fareRule.FareId != null) keptFareIds.Add(fareRule.FareId);
                }
            }

            foreach (FareAttribute fareAttribute in feed.FareAttributes)
            {
                if (fareAttribute.FareId != null && keptFareIds.Contains(fareAttribute.FareId))
                {
                    filteredFeed.FareAttributes.Add(fareAttribute);
                }
            }

            // Frequencies follow their trip, using the trip IDs gathered from kept trips.
            foreach (Frequency frequency in feed.Frequencies)
            {
                if (keptTripIds.Contains(frequency.TripId))
                {
                    filteredFeed.Frequencies.Add(frequency);
                }
            }
            
            // A transfer is kept only when both its from and to stops were kept; one kept end is
            // not enough.
            foreach (Transfer transfer in feed.Transfers)
            {
                if (transfer.ToStopId != null && transfer.FromStopId != null
                    && keptStopIds.Contains(transfer.FromStopId)
                    && keptStopIds.Contains(transfer.ToStopId))
                {
                    filteredFeed.Transfers.Add(transfer);
                }
            }

            // Shapes are matched by the non-blank shape IDs gathered from kept trips.
            foreach (Shape shape in feed.Shapes)
            {
                if (keptShapeIds.Contains(shape.Id))
                {
                    filteredFeed.Shapes.Add(shape);
                }
            }

            return filteredFeed;
        }
    }
    
    
    /// <summary>
    /// Starts from stops rather than routes and works back to the trips that serve them, then
    /// outward as the routes filter does.
    /// </summary>
    public class GTFSFeedStopsFilter : GTFSFeedFilter
    {
        private Func<Stop, bool> _stopFilter;

        public GTFSFeedStopsFilter(Func<Stop, bool> stopFilter)
        {
            _stopFilter = stopFilter;
        }

        /// <summary>
        /// As with the route-ID constructor, the lambda captures stopIds itself, not a copy.
        /// </summary>
        public GTFSFeedStopsFilter(HashSet<string> stopIds)
        {
            _stopFilter = (Stop s) => stopIds.Contains(s.Id);
        }

        /// <summary>
        /// Makes three passes over StopTimes before any other collection. It finds the trips that
        /// call at a chosen stop, widens the stop set to every stop those trips call at, then keeps
        /// the stop times of those trips.
        /// </summary>
        public override IGTFSFeed Filter(IGTFSFeed feed)
        {
            GTFSFeed filteredFeed = new GTFSFeed();

            HashSet<string> stopIds = new HashSet<string>();
            foreach (var stop in feed.Stops)
            {
                if (_stopFilter(stop))
                {
                    stopIds.Add(stop.Id);
                }
            }

            // Any trip with at least one stop time at a chosen stop is kept.
            HashSet<string> tripIds = new HashSet<string>();
            foreach (var stopTime in feed.StopTimes)
            {
                if(stopIds.Contains(stopTime.StopId)){
                    tripIds.Add(stopTime.TripId);
                }
            }
            
            // Widening happens once. With chosen stop A and stop times T1@A, T1@B and T2@B, trips
            // become {T1} and stops {A, B}. T2 stays out although it calls at B, because tripIds
            // is not grown again.
            foreach (var stopTime in feed.StopTimes)
            {
                if(tripIds.Contains(stopTime.TripId)){
                    stopIds.Add(stopTime.StopId);
                }
            }

            // After widening, every stop of a kept trip is in stopIds, so this keeps all stop
            // times of kept trips; the stop check adds no further restriction.
            foreach (var stopTime in feed.StopTimes)
            {
                if (stopIds.Contains(stopTime.StopId) && tripIds.Contains(stopTime.TripId))
                {
                    filteredFeed.StopTimes.Add(stopTime);
                }
            }
            
            foreach (var stop in feed.Stops)
            {
                if (stopIds.Contains(stop.Id))
                {
                    filteredFeed.Stops.Add(stop);
                }
            }
            
            // Trips are kept by the IDs found in the stop-time passes, so a trip with a null ID is
            // never kept. The route, service and non-blank shape IDs of kept trips feed the later
            // passes.
            HashSet<string> routeIds = new HashSet<string>();
            HashSet<string> serviceIds = new HashSet<string>();
            HashSet<string> shapesIds = new HashSet<string>();
            foreach (var trip in feed.Trips)
            {
                if (trip.Id != null && tripIds.Contains(trip.Id))
                {
                    filteredFeed.Trips.Add(trip);
                    if(trip.RouteId != null){
                        routeIds.Add(trip.RouteId);
                    }
                    if (trip.ServiceId != null)
                    {
                        serviceIds.Add(trip.ServiceId);
                    }
                    if (!string.IsNullOrWhiteSpace(trip.ShapeId))
                    {
                        shapesIds.Add(trip.ShapeId);
                    }
                    
                }
                
            }

            // Routes, and then agencies, follow the kept trips, so the output holds no route
            // without a kept trip.
            HashSet<string> agencyIds = new HashSet<string>();
            foreach (var route in feed.Routes)
            {
                if (routeIds.Contains(route.Id))
                {
                    filteredFeed.Routes.Add(route);
                    agencyIds.Add(route.AgencyId);
                }
                
            }

            foreach (var agency in feed.Agencies)
            {
                if (agencyIds.Contains(agency.Id))
                {
                    filteredFeed.Agencies.Add(agency);
                }
            }
            
            foreach (var calendar in feed.Calendars)
            {
                if (serviceIds.Contains(calendar.ServiceId))
                {
                    filteredFeed.Calendars.Add(calendar);
                }
            }
            
            foreach (var calendarDate in feed.CalendarDates)
            {
                if (serviceIds.Contains(calendarDate.ServiceId))
                {
                    filteredFeed.CalendarDates.Add(calendarDate);
                }
            }
            
            // A fare rule needs the ID of a kept route; fare attributes are then kept only for the
            // fare IDs those rules named.
            HashSet<string> fareIds = new HashSet<string>();
            foreach (var fareRule in feed.FareRules)
            {
                if (fareRule.RouteId != null && routeIds.Contains(fareRule.RouteId))
                {
                    filteredFeed.FareRules.Add(fareRule);
                    if(fareRule.FareId != null){
                        fareIds.Add(fareRule.FareId);
                    }
                }
            }

            foreach (var fareAttribute in feed.FareAttributes)
            {
                if (fareAttribute.FareId != null && fareIds.Contains(fareAttribute.FareId))
                {
                    filteredFeed.FareAttributes.Add(fareAttribute);
                }
            }

            foreach (var frequency in feed.Frequencies)
            {
                if (tripIds.Contains(frequency.TripId))
                {
                    filteredFeed.Frequencies.Add(frequency);
                }
            }
            
            // Both ends of a transfer must be in the widened stop set.
            foreach (var transfer in feed.Transfers)
            {
                if (transfer.ToStopId != null && transfer.FromStopId != null && stopIds.Contains(transfer.FromStopId) && stopIds.Contains(transfer.ToStopId))
                {
                    filteredFeed.Transfers.Add(transfer);
                }
            }

            foreach (var shape in feed.Shapes)
            {
                if (shapesIds.Contains(shape.Id))
                {
                    filteredFeed.Shapes.Add(shape);
                }
            }

            return filteredFeed;

        }
    }
}
