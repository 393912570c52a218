/*
 * Supplies one operator's settings through a single Get call.
 */
using Prireto.Integration.GTFS.Domain;

namespace Prireto.Integration.GTFS.Interfaces;

public interface IGTFSOperatorSettingsProvider
{
    GTFSOperatorSettings Get();
}
