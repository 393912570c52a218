/*
 * Loads the GTFSServicesSettings section lazily. Get calls the base RetrieveSettings, which runs
 * RetrieveSettingsConcrete only while GetSettingsRetrieved sees the static field still null. After
 * the first successful read, every instance shares that field and appsettings.json is not read
 * again.
 */
using Prireto.Common.Core.Configuration;
using Prireto.Common.Core.Exceptions;
using Prireto.Common.Core.Extensions;
using Prireto.Integration.GTFS.Domain;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace Prireto.Integration.GTFS.Services
{
    public class GTFSServicesSettingsProvider : SettingsProviderBase, Interfaces.IGTFSServicesSettingsProvider
    {
        /// <summary>
        /// Static, so one settings object is shared by every instance of this provider.
        /// </summary>
        private static GTFSServicesSettings? _gtfsServicesSettings;
        private readonly ILogger<GTFSServicesSettingsProvider> _logger;

        public GTFSServicesSettingsProvider(ILoggerFactory loggerFactory) : base(loggerFactory)
        {
            _logger = loggerFactory.CreateLogger<GTFSServicesSettingsProvider>();
        }

        public GTFSServicesSettings Get()
        {
            RetrieveSettings();
            if (_gtfsServicesSettings == null)
            {
                _logger.LogError("GTFSServicesSettings not provided in appsettings.json");
                throw new CoreConfigurationException("GTFSServicesSettings not provided in appsettings.json");
            }

            return _gtfsServicesSettings;
        }

        protected override void RetrieveSettingsConcrete()
        {
            IConfigurationSection section = base.GetSectionConcrete("GTFSServicesSettings");
            // StoreRawPb falls back to false when the key is missing or is not a bool, so "yes"
            // gives false; ServiceName stays null when absent.
            _gtfsServicesSettings = new GTFSServicesSettings()
            {
                ServiceName = section.GetString("ServiceName"),
                StoreRawPb = section.GetBoolean("StoreRawPb", false)
            };
        }

        protected override bool GetSettingsRetrieved()
        {
            // This check is tied to the static field, so a new provider instance finds the
            // settings already read.
            return (_gtfsServicesSettings != null);
        }
    }
}
