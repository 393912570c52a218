/*
 * Turns a GTFS Realtime alert into an MTAlert, with an id and version supplied by the caller.
 * Cause, effect and severity go through the enum mappers. For the URL, description and header,
 * only the first translation's text is copied. Each informed entity becomes an MTEntitySelector
 * that points back to the new alert.
 */
using Prireto.Common.Core.Extensions;
using Prireto.Integration.GTFS.Entities;
using TransitRealtime;

#pragma warning disable 8601
#pragma warning disable 8602
#pragma warning disable 8604

namespace Prireto.Integration.GTFS.Domain.RealTimeExtensions;

public static class AlertExtensions
{
    /// <summary>
    /// Every converted alert is marked Active. The id and version come from the caller and are not
    /// read from the message.
    /// </summary>
    public static MTAlert ToMTAlert(this Alert thisItem, string id, string version)
    {
        // Neem alleen de eerste ActivePeriod (indien aanwezig).
        // Als er niets is, dan null.
        var firstActivePeriod = thisItem.ActivePeriod.FirstOrDefault();

        // ActivePeriods uses a nested object initializer, so Start and End are written into the
        // instance that MTAlert already holds instead of into a new one. With no active period,
        // both stay null.
        var result = new MTAlert
        {
            Id = id,
            Cause = thisItem.Cause.ToMTCause(),
            Effect = thisItem.Effect.ToMTEffect(),
            SeverityLevel = thisItem.SeverityLevel.ToMTSeverityLevel(),
            ActivePeriods =
            {
                Start = firstActivePeriod?.Start.UnsignedLongToSignedLong(),
                End = firstActivePeriod?.End.UnsignedLongToSignedLong()
            },
            Version = version,
            Active = true
        };
        
        // Url -> Translations.FirstOrDefault().Text
        if (thisItem.Url?.Translation is not null)
        {
            var textValue = thisItem.Url.Translation.FirstOrDefault()?.Text;
            // A null or empty first translation leaves the field at its default instead of
            // overwriting it with an empty string. Any translation after the first is ignored.
            if (!string.IsNullOrEmpty(textValue))
            {
                result.Url = textValue;
            }
        }

        // DescriptionText -> Translations.FirstOrDefault().Text
        if (thisItem.DescriptionText?.Translation is not null)
        {
            var textValue = thisItem.DescriptionText.Translation.FirstOrDefault()?.Text;
            if (!string.IsNullOrEmpty(textValue))
            {
                result.DescriptionText = textValue;
            }
        }

        // HeaderText -> Translations.FirstOrDefault().Text
        if (thisItem.HeaderText?.Translation is not null)
        {
            var textValue = thisItem.HeaderText.Translation.FirstOrDefault()?.Text;
            if (!string.IsNullOrEmpty(textValue))
            {
                result.HeaderText = textValue;
            }
        }

        // InformedEntities
        // Each selector gets a back reference to this alert, so the alert's Id must be set before
        // this step.
        result.InformedEntities = thisItem.InformedEntity
            .Select(entity => entity.ToMTEntitySelector(result))
            .ToList();

        return result;
    }
}
