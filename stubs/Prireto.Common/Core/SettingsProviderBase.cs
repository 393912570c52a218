// Stands in for the maker's Prireto.Common.Core library, which is not served: only the members
// this library calls.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Prireto.Common.Core.Exceptions;

namespace Prireto.Common.Core.Configuration;

/// <summary>
/// Reads settings sections from appsettings.json in the application's base directory. A derived
/// provider fills its settings in RetrieveSettingsConcrete, which runs only while
/// GetSettingsRetrieved reports false.
/// </summary>
public abstract class SettingsProviderBase
{
    private readonly ILogger _logger;

    protected SettingsProviderBase(ILoggerFactory loggerFactory)
    {
        _logger = loggerFactory.CreateLogger(GetType());
    }

    protected void RetrieveSettings()
    {
        if (!GetSettingsRetrieved())
            RetrieveSettingsConcrete();
    }

    protected abstract void RetrieveSettingsConcrete();

    protected abstract bool GetSettingsRetrieved();

    /// <summary>
    /// A section that appsettings.json does not hold is a configuration error.
    /// </summary>
    protected IConfigurationSection GetSectionConcrete(string name)
    {
        var configuration = new ConfigurationBuilder()
            .SetBasePath(AppContext.BaseDirectory)
            .AddJsonFile("appsettings.json", optional: true)
            .Build();

        var section = configuration.GetSection(name);
        if (!section.Exists())
        {
            _logger.LogError("Section {section} not provided in appsettings.json", name);
            throw new CoreConfigurationException($"Section {name} not provided in appsettings.json");
        }

        return section;
    }
}
