/*
 * Alert severity numbered 1 to 4; 0 matches no member.
 */
namespace Prireto.Integration.GTFS.Domain;

public enum MTSeverityLevel
{
    UnknownSeverity = 1,
    Info = 2,
    Warning = 3,
    Severe = 4
}
