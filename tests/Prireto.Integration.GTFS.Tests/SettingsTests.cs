/*
 * Checks that the operator and services settings are read from the test configuration, with their
 * defaults, and that a missing operator section raises CoreConfigurationException. The last test
 * clears the provider's static cache and points the app base directory at an empty folder, then
 * puts both back.
 */
using System.Reflection;
using Microsoft.Extensions.Logging.Abstractions;
using Prireto.Common.Core.Exceptions;
using Prireto.Integration.GTFS.Domain.Enumerations;
using Prireto.Integration.GTFS.Services;
using Xunit;

namespace Prireto.Integration.GTFS.Tests;

public class SettingsTests : SharedSettingsTest
{
    [Fact]
    public void OperatorSettingsComeFromTheServiceSectionWithTheirDefaults()
    {
        Assert.Equal("Test operator", Operator.ServiceName);
        Assert.Equal("http://127.0.0.1:47811/vehicles", Operator.VehiclePositionUrl);
        Assert.Equal("key-123", Operator.ApiKey);
        Assert.True(Operator.ModifyStopName);
        Assert.False(Operator.DetectDetour);
        Assert.Equal(StopMonitoringFilterMode.None, Operator.FilterMode);
    }

    [Fact]
    public void ServicesSettingsComeFromTheirSection()
    {
        Assert.Equal("Test", Services.ServiceName);
        Assert.False(Services.StoreRawPb);
    }

    [Fact]
    public void MissingSectionThrowsConfigurationException()
    {
        // The provider caches its settings in this static field. It has to be cleared, or Get
        // would return the cached object without reading any configuration.
        var field = typeof(GTFSOperatorSettingsProvider).GetField("_gtfsOperatorSettings",
            BindingFlags.NonPublic | BindingFlags.Static)!;
        var emptyDirectory = Directory.CreateTempSubdirectory().FullName;
        var baseDirectory = AppContext.GetData("APP_CONTEXT_BASE_DIRECTORY");
        try
        {
            field.SetValue(null, null);
            AppContext.SetData("APP_CONTEXT_BASE_DIRECTORY", emptyDirectory);
            Assert.Throws<CoreConfigurationException>(() =>
                new GTFSOperatorSettingsProvider(NullLoggerFactory.Instance).Get());
        }
        finally
        {
            AppContext.SetData("APP_CONTEXT_BASE_DIRECTORY", baseDirectory);
            // The shared Operator instance is put back rather than a new one, so it stays the same
            // object that other tests and their base class hold.
            field.SetValue(null, Operator);
        }
    }
}
