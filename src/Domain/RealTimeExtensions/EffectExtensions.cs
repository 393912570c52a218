/*
 * Maps GTFS Realtime alert effects onto MTEffect, one named value to one named value.
 */
using TransitRealtime;

namespace Prireto.Integration.GTFS.Domain.RealTimeExtensions;

public static class EffectExtensions
{
    public static MTEffect ToMTEffect(this Alert.Types.Effect thisItem)
    {
        // All eleven named effects map to the MTEffect of the same name. Any value outside them
        // becomes UnknownEffect, so an unrecognised effect never throws.
        return thisItem switch
        {
            Alert.Types.Effect.NoService => MTEffect.NoService,
            Alert.Types.Effect.ReducedService => MTEffect.ReducedService,
            Alert.Types.Effect.SignificantDelays => MTEffect.SignificantDelays,
            Alert.Types.Effect.Detour => MTEffect.Detour,
            Alert.Types.Effect.AdditionalService => MTEffect.AdditionalService,
            Alert.Types.Effect.ModifiedService => MTEffect.ModifiedService,
            Alert.Types.Effect.OtherEffect => MTEffect.OtherEffect,
            Alert.Types.Effect.UnknownEffect => MTEffect.UnknownEffect,
            Alert.Types.Effect.StopMoved => MTEffect.StopMoved,
            Alert.Types.Effect.NoEffect => MTEffect.NoEffect,
            Alert.Types.Effect.AccessibilityIssue => MTEffect.AccessibilityIssue,
            _ => MTEffect.UnknownEffect,
        };
    }
}
