/*
 * Pairs a stop id with the list of object properties attached to that stop.
 */
using System.Collections.Generic;
using Prireto.Integration.GTFS.Domain;

namespace Prireto.Integration.GTFS.Interfaces
{
    public interface IStopWithProperties
    {
        string StopId { get; set; }

        IList<ObjectProperty> Properties { get; set; }
    }
}
