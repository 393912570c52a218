namespace Prireto.Integration.GTFS.Domain.API;

/// <summary>
/// https://github.com/SIRI-CEN/SIRI/blob/master/xsd/siri_model/siri_stop-monitoring_service.xsd
/// </summary>
public class StopMonitoring
{
    /// <summary>
    /// GTFS header
    /// </summary>
    public GtfsStop Gtfs { get; set; } = new();
}
