/*
 * Maps one transfers.txt row; both filters keep it only when both ends are kept stops.
 */
using Prireto.Integration.GTFS.Attributes;

namespace Prireto.Integration.GTFS.Entities;

/// <summary>
/// One row of transfers.txt.
/// </summary>
public class Transfer : GTFSEntity
{
    /// <summary>
    /// A null on either end drops the transfer.
    /// </summary>
    [FieldName("from_stop_id")]
    public string? FromStopId { get; set; }

    [FieldName("to_stop_id")]
    public string? ToStopId { get; set; }
}
