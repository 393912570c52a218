/*
 * Maps GTFS Realtime alert causes onto MTCause, one named value to one named value.
 */
using TransitRealtime;

namespace Prireto.Integration.GTFS.Domain.RealTimeExtensions;

public static class CauseExtensions
{
    public static MTCause ToMTCause(this Alert.Types.Cause thisItem)
    {
        // Every named cause maps to the MTCause of the same name. Any other numeric value, such as
        // one the generated enum does not name, falls back to UnknownCause instead of throwing.
        return thisItem switch
        {
            Alert.Types.Cause.UnknownCause => MTCause.UnknownCause,
            Alert.Types.Cause.OtherCause => MTCause.OtherCause,
            Alert.Types.Cause.TechnicalProblem => MTCause.TechnicalProblem,
            Alert.Types.Cause.Strike => MTCause.Strike,
            Alert.Types.Cause.Demonstration => MTCause.Demonstration,
            Alert.Types.Cause.Accident => MTCause.Accident,
            Alert.Types.Cause.Holiday => MTCause.Holiday,
            Alert.Types.Cause.Weather => MTCause.Weather,
            Alert.Types.Cause.Maintenance => MTCause.Maintenance,
            Alert.Types.Cause.Construction => MTCause.Construction,
            Alert.Types.Cause.PoliceActivity => MTCause.PoliceActivity,
            Alert.Types.Cause.MedicalEmergency => MTCause.MedicalEmergency,
            _ => MTCause.UnknownCause,
        };
    }
}
