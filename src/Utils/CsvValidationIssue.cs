/*
 * One validation finding: a severity label with its message text.
 */
namespace Prireto.Integration.GTFS.Utils;

public record CsvValidationIssue(string Severity, string Message);
