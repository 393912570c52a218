/*
 * Builds and caches one transit operator's feed settings from application configuration. Get calls
 * the base class's RetrieveSettings, then throws if nothing was stored. RetrieveSettingsConcrete
 * fills the cache, and GetSettingsRetrieved reports whether the cache is filled. The cache is a
 * static field, so every instance of this provider shares one settings object.
 */
using System;
using Prireto.Common.Core.Configuration;
using Prireto.Common.Core.Exceptions;
using Prireto.Common.Core.Extensions;
using Prireto.Common.Core.Utils;
using Prireto.Integration.GTFS.Domain;
using Prireto.Integration.GTFS.Domain.Enumerations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace Prireto.Integration.GTFS.Services
{
    public class GTFSOperatorSettingsProvider : SettingsProviderBase, Interfaces.IGTFSOperatorSettingsProvider
    {
        /// <summary>
        /// Static, so one value is shared by all instances in the process; it stays null until
        /// RetrieveSettingsConcrete finishes.
        /// </summary>
        private static GTFSOperatorSettings _gtfsOperatorSettings;
        private readonly ILogger<GTFSOperatorSettingsProvider> _logger;

        public GTFSOperatorSettingsProvider(ILoggerFactory loggerFactory) : base(loggerFactory)
        {
            _logger = loggerFactory.CreateLogger<GTFSOperatorSettingsProvider>();
        }

        public GTFSOperatorSettings Get()
        {
            RetrieveSettings();
            // Still null means retrieval never reached the assignment at the end of
            // RetrieveSettingsConcrete, so the error is logged and then thrown.
            if (_gtfsOperatorSettings == null)
            {
                _logger.LogError("GTFSOperatorSettings not provided in appsettings.json");
                throw new CoreConfigurationException($"GTFSOperatorSettings not provided in appsettings.json");
            }

            return _gtfsOperatorSettings;
        }

        protected override void RetrieveSettingsConcrete()
        {
            IConfigurationSection gtfsServicesSettings = base.GetSectionConcrete("GTFSServicesSettings");
            // A non-empty ServiceName picks a per-service section: for example, "Metro" gives the
            // key "GTFSOperatorSettings.Metro". A null or empty name keeps the plain
            // "GTFSOperatorSettings" key.
            string serviceName = gtfsServicesSettings.GetString("ServiceName");
            
            string sectionKey = "GTFSOperatorSettings";
            if (!string.IsNullOrEmpty(serviceName))
            {
                sectionKey = $"{sectionKey}.{serviceName}";
            }
            
            IConfigurationSection section = base.GetSectionConcrete(sectionKey);
            // Read as text first, then turned into the enum below with
            // StopMonitoringFilterMode.None passed as the fallback.
            string filterModeString = section.GetString("FilterMode");
            
            // Flags read with GetBoolean fall back to false, except ModifyStopName, which falls
            // back to true.
            GTFSOperatorSettings gtfsOperatorSettings = new GTFSOperatorSettings()
            {
                ServiceName = section.GetString("ServiceName"),
                StaticFeedUrl = section.GetString("StaticFeedUrl"), 
                VehiclePositionUrl = section.GetString("VehiclePositionUrl"),
                TripUpdatesUrl = section.GetString("TripUpdatesUrl"), 
                AlertsUrl = section.GetString("AlertsUrl"),
                UseAuthorization = section.GetBoolean("UseAuthorization", false),
                ApiKey = section.GetString("ApiKey"),
                Username = section.GetString("Username"),
                Password = section.GetString("Password"),
                UseTripHeadsignAsRouteName = section.GetBoolean("UseTripHeadsignAsRouteName", false),
                RouteType = section.GetString("RouteType"),
                OneDirectionDescription = section.GetString("OneDirectionDescription"),
                OppositeDirectionDescription = section.GetString("OppositeDirectionDescription"),
                TimeZoneInfo = section.GetString("TimeZoneInfo"),
                DetectDetour = section.GetBoolean("DetectDetour", false),
                ModifyStopName = section.GetBoolean("ModifyStopName", true),
                UseTtsStopName = section.GetBoolean("UseTtsStopName", false),
                FilteredAgency = section.GetString("FilteredAgency"),
                HasCrossAgencyTransfer = section.GetBoolean("HasCrossAgencyTransfer", false),
                UseLocalStaticFeed = section.GetBoolean("UseLocalStaticFeed", false),
                LocalStaticFeedPath = section.GetString("LocalStaticFeedPath"),
                FilterMode = TypeConverter.StringToEnum<StopMonitoringFilterMode>(filterModeString, StopMonitoringFilterMode.None),
                UpdateRouteShortcut = section.GetBoolean("UpdateRouteShortcut", false)
            };
            // The object is fully built before it is stored, so an exception while reading leaves
            // the earlier cached value, or null, in place.
            _gtfsOperatorSettings = gtfsOperatorSettings;
        }

        protected override bool GetSettingsRetrieved()
        {
            // Reports whether the shared static cache holds a value.
            return (_gtfsOperatorSettings != null);
        }
    }
}
