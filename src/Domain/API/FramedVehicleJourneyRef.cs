/*
 * Identifies one vehicle journey by a data frame reference plus a dated journey reference, both
 * empty by default.
 */
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain.API;

/// <summary>
/// http://www.siri-cz.eu/xsd/SIRIServiceInterface/v1.3/Siri.xsd
/// </summary>
public class FramedVehicleJourneyRef
{
    public string DataFrameRef { get; set; } = string.Empty;
    public string DatedVehicleJourneyRef { get; set; } = string.Empty;
}
