namespace Prireto.Integration.GTFS.Entities.Enumerations;

/// <summary>
/// The GTFS direction_id values.
/// </summary>
public enum DirectionType
{
    OneDirection = 0,
    OppositeDirection = 1
}
