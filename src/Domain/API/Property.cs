/*
 * Generic typed key-value record attached to an entity by reference and identifier, with optional
 * sequence and creation and update timestamps.
 */
namespace Prireto.Integration.GTFS.Domain.API;

public class Property
{
    public long Id { get; set; }
    public string? EntityReference { get; set; }
    public string? EntityId { get; set; }
    public string? Type { get; set; }
    public string? Value { get; set; }
    public string? Description { get; set; }
    public int? Sequence { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? LastUpdate { get; set; }
}
