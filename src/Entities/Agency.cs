using Prireto.Integration.GTFS.Attributes;

namespace Prireto.Integration.GTFS.Entities;

/// <summary>
/// One row of agency.txt.
/// </summary>
public class Agency : GTFSEntity
{
    [FieldName("agency_id")]
    public string Id { get; set; } = string.Empty;
}
