/*
 * Tests how the three GTFS-realtime feeds (vehicle positions, trip updates and alerts) are fetched
 * and mapped to the MT domain types. Protobuf FeedMessages are built in code, served by FeedServer
 * at the paths the shared test settings point at, and loaded through a GTFSServices instance from
 * CreateServices. One test reads the same trip update feed as JSON from a file instead. The base
 * class restores the settings after each test, so tests change Operator and Services freely. The
 * last two tests cover how the Authorization header is chosen and the error responses for a failed
 * fetch, a body that is not a feed, and an empty URL.
 */
using Google.Protobuf;
using Prireto.Integration.GTFS.Domain;
using TransitRealtime;
using Xunit;

namespace Prireto.Integration.GTFS.Tests;

public class RealtimeTests : SharedSettingsTest
{
    private static FeedMessage Feed(params FeedEntity[] entities)
    {
        // Every feed gets the same header; the vehicle test checks it after mapping, with the
        // incrementality given by its enum name.
        var feed = new FeedMessage
        {
            Header = new FeedHeader
            {
                GtfsRealtimeVersion = "2.0", Timestamp = 1_700_000_000,
                Incrementality = FeedHeader.Types.Incrementality.Differential
            }
        };
        feed.Entity.Add(entities);
        return feed;
    }

    /// <summary>
    /// A null vehicleId leaves the descriptor's Id unset, which gives an entity identified only by
    /// its label.
    /// </summary>
    private static FeedEntity Vehicle(string id, string? vehicleId, string label, ulong timestamp) => new()
    {
        Id = id,
        Vehicle = new VehiclePosition
        {
            Vehicle = vehicleId is null ? new VehicleDescriptor { Label = label } : new VehicleDescriptor { Id = vehicleId, Label = label },
            Timestamp = timestamp
        }
    };

    /// <summary>
    /// Every trip update has one stop time update at S1, and only the arrival delay varies, so a
    /// test can tell which entity was kept. The arrival sets both delay and time; the departure
    /// sets delay and uncertainty but no time.
    /// </summary>
    private static FeedEntity TripUpdate(string id, string tripId, ulong timestamp, int arrivalDelay) => new()
    {
        Id = id,
        TripUpdate = new TripUpdate
        {
            Trip = new TripDescriptor { TripId = tripId, RouteId = "R1", StartDate = "20261214", StartTime = "25:10:00" },
            Timestamp = timestamp,
            StopTimeUpdate =
            {
                new TripUpdate.Types.StopTimeUpdate
                {
                    StopId = "S1", StopSequence = 1,
                    Arrival = new TripUpdate.Types.StopTimeEvent { Delay = arrivalDelay, Time = 1000 },
                    Departure = new TripUpdate.Types.StopTimeEvent { Delay = 90, Uncertainty = 5 }
                }
            }
        }
    };

    private static FeedMessage TripUpdateFeed()
    {
        // e5 reports trip T9, but its ModifiedTrip selector names T1 as the affected trip, and the
        // mapped item is expected to carry TripId T1.
        var modified = TripUpdate("e5", "T9", 300, 0);
        modified.TripUpdate.Trip.ModifiedTrip = new TripDescriptor.Types.ModifiedTripSelector
        {
            ModificationsId = "M1", AffectedTripId = "T1", StartDate = "20261214", StartTime = "08:00:00"
        };
        // e1 and e2 share trip T1 and timestamp 100, while e3 and e4 share T2 with timestamps 10
        // and 20. The shape, stop and trip modification entities come last and land in their own
        // collections.
        return Feed(
            TripUpdate("e1", "T1", 100, 60),
            TripUpdate("e2", "T1", 100, 999),
            TripUpdate("e3", "T2", 10, 1),
            TripUpdate("e4", "T2", 20, 2),
            modified,
            new FeedEntity { Id = "e6", Shape = new Shape { ShapeId = "SH9", EncodedPolyline = "_p~iF~ps|U" } },
            new FeedEntity { Id = "e7", Stop = new Stop { StopId = "S9" } },
            new FeedEntity { Id = "e8", TripModifications = new TripModifications { StartTimes = { "08:00:00" } } });
    }

    private static void AssertTripUpdates(TripUpdateFeed feed)
    {
        // Three items survive. e1 wins its tie over e2 (delay 60, not 999), e4 beats e3 as the
        // newer T2 update, and e5 stays beside e1 even though both report T1.
        Assert.Equal(3, feed.Items.Count);
        var t1 = feed.Items.Single(i => i.Id == "e1");
        Assert.Equal("T1", t1.TripId);
        Assert.Equal(new DateOnly(2026, 12, 14), t1.TripStartDate);
        // The start time 25:10:00 becomes 01:10 as a time of day, while the start date stays as
        // given.
        Assert.Equal(new TimeOnly(1, 10), t1.TripStartTime);
        var stopTime = Assert.Single(t1.StopTimeUpdates);
        Assert.Equal(("e1", "T1", "S1", 1), (stopTime.TripUpdateId, stopTime.TripId, stopTime.StopId, stopTime.StopSequence));
        Assert.Equal((60, true, 1000L, true), (stopTime.Arrival.Delay, stopTime.Arrival.HasDelay, stopTime.Arrival.Time, stopTime.Arrival.HasTime));
        // HasTime is false because the departure event set no time; its delay and uncertainty
        // still carry over.
        Assert.Equal((90, false, 5), (stopTime.Departure.Delay, stopTime.Departure.HasTime, stopTime.Departure.Uncertainty));
        Assert.Equal(2, feed.Items.Single(i => i.Id == "e4").StopTimeUpdates[0].Arrival.Delay);
        var modified = feed.Items.Single(i => i.Id == "e5");
        Assert.Equal("T1", modified.TripId);
        Assert.Equal(("M1", "T1", new TimeOnly(8, 0)), (modified.ModifiedTrip!.ModificationsId, modified.ModifiedTrip.AffectedTripId, modified.ModifiedTrip.StartTime));
        Assert.Equal("SH9", Assert.Single(feed.Shapes).ShapeId);
        Assert.Equal("S9", Assert.Single(feed.Stops).StopId);
        // Trip modifications are keyed by their entity id.
        Assert.Equal("08:00:00", Assert.Single(feed.Modifications["e8"].StartTimes));
    }

    [Fact]
    public async Task LoadVehiclePositionFeedKeepsTheNewestPositionPerVehicle()
    {
        // e2 is the newer of the two entities for vehicle 42 (timestamp 200 against 100), so its
        // position, trip, status and stop fields are the ones expected.
        var newest = Vehicle("e2", "42", "Bus 42", 200);
        newest.Vehicle.Position = new Position { Latitude = 52.1f, Longitude = 4.3f, Bearing = 90, Speed = 12, Odometer = 1000 };
        newest.Vehicle.Trip = new TripDescriptor { TripId = "T1", RouteId = "R1", DirectionId = 1, StartTime = "08:00:00", StartDate = "20261214" };
        newest.Vehicle.CurrentStatus = VehiclePosition.Types.VehicleStopStatus.StoppedAt;
        newest.Vehicle.OccupancyStatus = VehiclePosition.Types.OccupancyStatus.Full;
        newest.Vehicle.CongestionLevel = VehiclePosition.Types.CongestionLevel.StopAndGo;
        newest.Vehicle.StopId = "S1";
        newest.Vehicle.CurrentStopSequence = 3;
        // Four entities for three vehicles: 42 appears twice, one vehicle has the text id bus-7,
        // and one has no id at all.
        var feed = Feed(Vehicle("e1", "42", "Bus 42", 100), newest, Vehicle("e3", "bus-7", "Bus 7", 50), Vehicle("e4", null, "L9", 60));
        using var server = new FeedServer(new() { ["/vehicles"] = (200, feed.ToByteArray()) });

        var response = await CreateServices().LoadVehiclePositionFeedAsync();

        Assert.True(response.IsSuccess, response.Message);
        var result = response.Value!;
        Assert.Equal(("2.0", 1_700_000_000L, "Differential"), (result.GtfsRealtimeVersion, result.Timestamp, result.Incrementality));
        // The duplicate for vehicle 42 collapses, and both the text-id vehicle and the id-less
        // vehicle stay, which makes three.
        Assert.Equal(3, result.Items.Count);
        var vehicle = result.Items.Single(v => v.VehicleId == 42);
        Assert.Equal((200L, 52.1f, 4.3f, 90f, 12f, 1000d), (vehicle.Timestamp, vehicle.Latitude, vehicle.Longitude, vehicle.Bearing, vehicle.Speed, vehicle.Odometer));
        Assert.Equal(("T1", "R1", 1, new TimeOnly(8, 0), new DateOnly(2026, 12, 14)), (vehicle.TripId, vehicle.TripRouteId, vehicle.TripDirectionId, vehicle.TripStartTime, vehicle.TripStartDate));
        Assert.Equal((MTVehicleStopStatus.StoppedAt, MTOccupancyStatus.Full, MTCongestionLevel.StopAndGo), (vehicle.CurrentStatus, vehicle.OccupancyStatus, vehicle.CongestionLevel));
        Assert.Equal(("S1", 3), (vehicle.StopId, vehicle.CurrentStopSequence));
        var textId = result.Items.Single(v => v.Label == "Bus 7");
        // A non-numeric vehicle id leaves VehicleId null, and LabelDisplay is expected to show the
        // label.
        Assert.Null(textId.VehicleId);
        Assert.Equal("Bus 7", textId.LabelDisplay);
        Assert.Contains(result.Items, v => v.Label == "L9");
    }

    [Fact]
    public async Task LoadTripUpdateFeedKeepsOneUpdatePerTripKey()
    {
        using var server = new FeedServer(new() { ["/trips"] = (200, TripUpdateFeed().ToByteArray()) });

        var response = await CreateServices().LoadTripUpdateFeedAsync();

        Assert.True(response.IsSuccess, response.Message);
        AssertTripUpdates(response.Value!);
        // RawData stays null here because StoreRawPb is false in the test settings, as
        // SettingsTests checks.
        Assert.Null(response.Value!.RawData);
    }

    [Fact]
    public void LoadTripUpdateFeedJsonFromFileMapsLikeTheProtobufFeed()
    {
        // StoreRawPb is turned on before CreateServices, which is why RawData is filled below; the
        // base class resets it after the test.
        Services.StoreRawPb = true;
        var path = Path.GetTempFileName();
        // The same feed written as protobuf JSON, so AssertTripUpdates shows that both loading
        // paths map alike.
        File.WriteAllText(path, JsonFormatter.Default.Format(TripUpdateFeed()));
        var services = CreateServices();

        var response = services.LoadTripUpdateFeedJsonFromFile(path);

        Assert.True(response.IsSuccess, response.Message);
        AssertTripUpdates(response.Value!);
        Assert.NotNull(response.Value!.RawData);

        // A body that is not JSON and a file that no longer exists both give a failed response
        // rather than an exception.
        File.WriteAllText(path, "{ not json");
        Assert.False(services.LoadTripUpdateFeedJsonFromFile(path).IsSuccess);
        File.Delete(path);
        Assert.False(services.LoadTripUpdateFeedJsonFromFile(path).IsSuccess);
    }

    [Fact]
    public async Task LoadAlertFeedMapsAlertsAndInformedEntities()
    {
        // The URL has two translations and only the first is expected; of the header text, only
        // the text itself is expected back.
        var alert = new Alert
        {
            Cause = Alert.Types.Cause.Strike,
            Effect = Alert.Types.Effect.Detour,
            SeverityLevel = Alert.Types.SeverityLevel.Warning,
            Url = new TranslatedString { Translation = { new TranslatedString.Types.Translation { Text = "http://first.test" }, new TranslatedString.Types.Translation { Text = "http://second.test" } } },
            HeaderText = new TranslatedString { Translation = { new TranslatedString.Types.Translation { Text = "Strike", Language = "en" } } },
            DescriptionText = new TranslatedString { Translation = { new TranslatedString.Types.Translation { Text = "No trams" } } },
            InformedEntity =
            {
                new EntitySelector { AgencyId = "A1" },
                new EntitySelector { RouteId = "R1", RouteType = 3 },
                new EntitySelector { StopId = "S1" },
                new EntitySelector { Trip = new TripDescriptor { TripId = "T1", RouteId = "R1", DirectionId = 1, StartTime = "08:00:00", StartDate = "20261214" } },
                new EntitySelector { Trip = new TripDescriptor { TripId = "T2" } }
            }
        };
#pragma warning disable CS0612
        alert.ActivePeriod.Add(new TimeRange { Start = 10, End = 20 });
        alert.ActivePeriod.Add(new TimeRange { Start = 30 });
#pragma warning restore CS0612
        // The vehicle entity in the same feed is not mapped as an alert, which leaves a single
        // alert.
        var feed = Feed(new FeedEntity { Id = "a1", Alert = alert }, Vehicle("v1", "1", "Bus 1", 1));
        using var server = new FeedServer(new() { ["/alerts"] = (200, feed.ToByteArray()) });

        var response = await CreateServices().LoadAlertFeedAsync();

        Assert.True(response.IsSuccess, response.Message);
        var result = Assert.Single(response.Value!.Items);
        Assert.Equal(("a1", MTCause.Strike, MTEffect.Detour, MTSeverityLevel.Warning), (result.Id, result.Cause, result.Effect, result.SeverityLevel));
        Assert.Equal((10L, 20L), (result.ActivePeriods.Start, result.ActivePeriods.End));
        Assert.Equal(("http://first.test", "Strike", "No trams"), (result.Url, result.HeaderText, result.DescriptionText));
        var entities = result.InformedEntities;
        // There is one informed entity per selector, in selector order, each tagged with the
        // alert's entity id; fields a selector leaves unset come back null.
        Assert.Equal(5, entities.Count);
        Assert.All(entities, e => Assert.Equal("a1", e.AlertId));
        Assert.Equal(("A1", null), (entities[0].AgencyId, entities[0].RouteId));
        // Route type 3 is mapped to its name, Bus.
        Assert.Equal(("R1", "Bus"), (entities[1].RouteId, entities[1].RouteType));
        Assert.Equal("S1", entities[2].StopId);
        Assert.Equal(("T1", "R1", 1, new TimeOnly(8, 0), new DateOnly(2026, 12, 14)),
            (entities[3].TripId, entities[3].TripRouteId, entities[3].TripDirectionId, entities[3].TripStartTime, entities[3].TripStartDate));
        Assert.Equal(("T2", null, null, null, null), (entities[4].TripId, entities[4].TripRouteId, entities[4].TripDirectionId, entities[4].TripStartTime, entities[4].TripStartDate));
    }

    [Fact]
    public async Task AuthorizationHeaderFollowsTheSettings()
    {
        // An empty feed is enough because only the request headers matter. The three loads match
        // FeedServer's default of three requests.
        var body = Feed().ToByteArray();
        using var server = new FeedServer(new() { ["/vehicles"] = (200, body) });
        var services = CreateServices();

        // Authorization starts off, so no header is sent; with it on, the API key is sent; once a
        // username and password are set, a Basic header replaces the key. These changes are made
        // after CreateServices and still take effect, so the services read the shared settings on
        // each load.
        await services.LoadVehiclePositionFeedAsync();
        Operator.UseAuthorization = true;
        await services.LoadVehiclePositionFeedAsync();
        Operator.Username = "user";
        Operator.Password = "pass";
        await services.LoadVehiclePositionFeedAsync();

        Assert.Equal(new[] { null, "key-123", "Basic dXNlcjpwYXNz" }, server.Authorizations);
    }

    [Fact]
    public async Task FailedFetchesGiveErrorResponses()
    {
        // Only two requests reach the server, so maxRequests is 2; the empty vehicle URL fails
        // before any request is made.
        using var server = new FeedServer(new()
        {
            ["/trips"] = (503, "feed is down"u8.ToArray()),
            ["/alerts"] = (200, "<html>not a feed</html>"u8.ToArray())
        }, maxRequests: 2);
        var services = CreateServices();

        var unavailable = await services.LoadTripUpdateFeedAsync();
        var notAFeed = await services.LoadAlertFeedAsync();
        Operator.VehiclePositionUrl = "";
        var noUrl = await services.LoadVehiclePositionFeedAsync();

        Assert.False(unavailable.IsSuccess);
        // The error message carries both the status name and the response body.
        Assert.Contains("ServiceUnavailable", unavailable.Message);
        Assert.Contains("feed is down", unavailable.Message);
        Assert.False(notAFeed.IsSuccess);
        Assert.Equal("URL is empty", noUrl.Message);
    }
}
