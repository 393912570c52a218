/*
 * Declares an empty obsolete class that holds no data or behavior.
 */
using System;
using System.Linq;

namespace Prireto.Integration.GTFS.Domain.RealTime;

[Obsolete("Usage has been replaced by using generated property from Google Protobuf")]
public class Alert
{
}
