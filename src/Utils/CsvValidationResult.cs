namespace Prireto.Integration.GTFS.Utils;

/// <summary>
/// The issues found in a feed; it stays valid while none of them is an error.
/// </summary>
public class CsvValidationResult
{
    public List<CsvValidationIssue> Issues { get; } = new();

    public bool IsValid => !Issues.Any(issue => issue.Severity == "Error");

    public void AddError(string message) => Issues.Add(new CsvValidationIssue("Error", message));
}
