/*
 * Maps GTFS Realtime alert severity onto MTSeverityLevel.
 */
using TransitRealtime;

namespace Prireto.Integration.GTFS.Domain.RealTimeExtensions;

public static class SeverityLevelExtensions
{
    public static MTSeverityLevel ToMTSeverityLevel(this Alert.Types.SeverityLevel thisItem)
    {
        // The four named levels map one to one. Any other value becomes UnknownSeverity.
        return thisItem switch
        {
            Alert.Types.SeverityLevel.UnknownSeverity => MTSeverityLevel.UnknownSeverity,
            Alert.Types.SeverityLevel.Info => MTSeverityLevel.Info,
            Alert.Types.SeverityLevel.Warning => MTSeverityLevel.Warning,
            Alert.Types.SeverityLevel.Severe => MTSeverityLevel.Severe,
            _ => MTSeverityLevel.UnknownSeverity,
        };
    }
}
