/*
 * Supplies the GTFSServicesSettings through a single Get call.
 */
using Prireto.Integration.GTFS.Domain;

namespace Prireto.Integration.GTFS.Interfaces;

public interface IGTFSServicesSettingsProvider
{
    GTFSServicesSettings Get();
}
