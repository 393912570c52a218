namespace Prireto.Integration.GTFS.Entities;

/// <summary>
/// Base of the classes that each hold one row of a static feed table.
/// </summary>
public abstract class GTFSEntity
{
}
