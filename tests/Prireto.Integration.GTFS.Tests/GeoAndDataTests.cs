/*
 * Exercises helpers that stand alone: polyline decoding, the depot fences, reprojection through
 * MathTransformFilter, filling TripInfoExt from a data reader, and MTTripUpdateGroup.Merge. Each
 * test builds its input in place and needs neither the shared settings nor a server.
 */
using System.Data;
using NetTopologySuite.Geometries;
using Prireto.Common.DataAccess.Domain;
using Prireto.Integration.GTFS.Domain;
using Prireto.Integration.GTFS.Domain.API;
using Prireto.Integration.GTFS.Domain.RealTimeExtensions;
using Prireto.Integration.GTFS.Interfaces;
using Prireto.Integration.GTFS.Utils;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;
using Xunit;

namespace Prireto.Integration.GTFS.Tests;

public class GeoAndDataTests
{
    [Fact]
    public void DecodePolylineGivesNumberedCoordinates()
    {
        var points = GeoUtils.DecodePolyline("_p~iF~ps|U_ulLnnqC_mqNvxq`@");

        // Decoded points are numbered from 1 in input order, and their coordinates are rounded to
        // five decimals before they are compared.
        Assert.Equal(new[] { (1, 38.5, -120.2), (2, 40.7, -120.95), (3, 43.252, -126.453) },
            points.Select(p => (p.Sequence, Math.Round(p.Latitude, 5), Math.Round(p.Longitude, 5))));
    }

    [Fact]
    public void DepotFencesTellWhetherAPointIsInADepot()
    {
        // Each fence set answers IsInDepot for points inside and outside its fences, and lists its
        // fences by name in a fixed order: one fence for the first set and three for the second.
        IDepotFences via = new ViaDepotFences();
        IDepotFences talsator = new TalsatorDepotFences();

        Assert.True(via.IsInDepot(new MTGeoCoordinate { Latitude = 29.443, Longitude = -98.502 }));
        Assert.False(via.IsInDepot(new MTGeoCoordinate { Latitude = 29.5, Longitude = -98.5 }));
        Assert.True(talsator.IsInDepot(new MTGeoCoordinate { Latitude = 47.6275, Longitude = -122.179 }));
        Assert.True(talsator.IsInDepot(new MTGeoCoordinate { Latitude = 47.6255, Longitude = -122.172 }));
        Assert.False(talsator.IsInDepot(new MTGeoCoordinate { Latitude = 47.61, Longitude = -122.2 }));
        Assert.Equal(new[] { "Central Depot" }, via.Fences.Select(f => f.Name));
        Assert.Equal(new[] { "Central Campus", "Bellevue Base", "East Base" }, talsator.Fences.Select(f => f.Name));
    }

    [Fact]
    public void MathTransformFilterReprojectsEveryCoordinateAndKeepsZ()
    {
        var transform = new CoordinateTransformationFactory()
            .CreateFromCoordinateSystems(GeographicCoordinateSystem.WGS84, ProjectedCoordinateSystem.WebMercator);
        // NetTopologySuite keeps longitude as X and latitude as Y, so the second point is
        // longitude 4 and latitude 52. The Z values are there to show that the filter passes them
        // through unchanged.
        var line = new GeometryFactory().CreateLineString(new Coordinate[] { new CoordinateZ(0, 0, 5), new CoordinateZ(4, 52, 7) });

        line.Apply(new MathTransformFilter(transform.MathTransform));

        // Web Mercator projects onto a sphere with the WGS84 equatorial radius R. Then X = R·λ,
        // about 445,278 m for 4°, and Y = R·ln(tan(π/4 + φ/2)); both are checked to three
        // decimals.
        const double radius = 6378137;
        Assert.Equal(0, line.Coordinates[0].X, 3);
        Assert.Equal(radius * double.DegreesToRadians(4), line.Coordinates[1].X, 3);
        Assert.Equal(radius * Math.Log(Math.Tan(Math.PI / 4 + double.DegreesToRadians(52) / 2)), line.Coordinates[1].Y, 3);
        Assert.Equal(new[] { 5d, 7d }, line.Coordinates.Select(c => c.Z));
    }

    [Fact]
    public void TripInfoExtIsFilledFromADataRecord()
    {
        var table = new DataTable();
        var values = new Dictionary<string, object>
        {
            ["trip_id"] = "T1", ["route_id"] = "R1", ["trip_name"] = DBNull.Value, ["bikes_allowed"] = "1",
            ["trip_headsign"] = "Centre", ["block_id"] = 77L, ["agency_id"] = "A1", ["route_short_name"] = "1",
            ["route_long_name"] = "Line one", ["route_color"] = "FF0000", ["route_text_color"] = "FFFFFF",
            ["route_description"] = "Main line", ["first_stop_sequence"] = 1, ["first_stop_id"] = "S1",
            ["first_departure_time"] = new TimeSpan(8, 0, 0), ["first_stop_stop_name"] = "First",
            ["last_stop_sequence"] = 9, ["last_stop_id"] = "S9", ["last_arrival_time"] = new TimeSpan(25, 10, 0),
            ["last_stop_stop_name"] = "Ninth"
        };
        // The columns and the row values both come from enumerating the same dictionary, so they
        // line up. Each column takes the type of its sample value, and the DBNull column is typed
        // as string.
        foreach (var (name, value) in values)
            table.Columns.Add(name, value is DBNull ? typeof(string) : value.GetType());
        table.Rows.Add(values.Values.ToArray());
        using var reader = table.CreateDataReader();
        // UpdateFrom reads the current row, so the reader has to be advanced onto that row first.
        reader.Read();
        var info = new TripInfoExt();

        info.UpdateFrom(reader);

        Assert.Equal(("T1", "R1", null, "1", "Centre", 77L), (info.TripId, info.RouteId, info.TripName, info.BikesAllowed, info.TripHeadsign, info.BlockId));
        Assert.Equal(("A1", "1", "Line one", "FF0000", "FFFFFF", "Main line"), (info.AgencyId, info.RouteShortName, info.RouteLongName, info.RouteColor, info.RouteTextColor, info.RouteDescription));
        Assert.Equal((1, "S1", "08:00:00", "First"), (info.FirstStopSequence, info.FirstStopId, info.FirstDepartureTime, info.FirstStopStopName));
        // The TimeSpan of 25 h 10 min comes back as "25:10:00" rather than wrapping to the next
        // day, and the DBNull trip name comes back as null.
        Assert.Equal((9, "S9", "25:10:00", "Ninth"), (info.LastStopSequence, info.LastStopId, info.LastArrivalTime, info.LastStopStopName));
    }

    [Fact]
    public void MergeTakesOriginalFieldsAndTheModifiedTrip()
    {
        var original = new MTTripUpdate
        {
            Id = "e1", VehicleId = 42, VehicleLabel = "Bus 42", VehicleLicensePlate = "AB-12", TripId = "T1",
            TripRouteId = "R1", TripDirectionId = 1, TripStartTime = new TimeOnly(8, 0), TripStartDate = new DateOnly(2026, 12, 14),
            ScheduleRelationship = MTScheduleRelationship.Canceled, Timestamp = 100, Active = true, Version = "2.0",
            ModifiedTrip = new ModifiedTripReference { ModificationsId = "ignored" }
        };
        var modified = new MTTripUpdate { Id = "e2", TripId = "T9", ModifiedTrip = new ModifiedTripReference { ModificationsId = "M1" } };

        // Merge takes every property of Original except ModifiedTrip, which comes from Modified;
        // Modified's own Id and TripId are not carried over.
        var merged = new MTTripUpdateGroup { TripId = "T1", Original = original, Modified = modified }.Merge();

        Assert.Same(modified.ModifiedTrip, merged.ModifiedTrip);
        // The stop time updates are the same list instance, so a change made through the merged
        // update also shows in the original.
        Assert.Same(original.StopTimeUpdates, merged.StopTimeUpdates);
        // Reflection compares every other public property, so a property later added to
        // MTTripUpdate is covered without changing this test.
        foreach (var property in typeof(MTTripUpdate).GetProperties().Where(p => p.Name != nameof(MTTripUpdate.ModifiedTrip)))
            Assert.Equal(property.GetValue(original), property.GetValue(merged));
        // With no Modified update, the merged ModifiedTrip is null even though Original carries
        // one.
        Assert.Null(new MTTripUpdateGroup { Original = original }.Merge().ModifiedTrip);
    }
}
