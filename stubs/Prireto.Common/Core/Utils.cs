// Stands in for the maker's Prireto.Common.Core library, which is not served: only the members
// this library calls.
namespace Prireto.Common.Core.Utils;

public static class TypeConverter
{
    /// <summary>
    /// Matches the enum member's name regardless of case; empty or unknown text gives defaultValue.
    /// </summary>
    public static T StringToEnum<T>(string? text, T defaultValue) where T : struct, Enum
    {
        return Enum.GetNames<T>().FirstOrDefault(n => string.Equals(n, text?.Trim(), StringComparison.OrdinalIgnoreCase))
            is { } name
            ? Enum.Parse<T>(name)
            : defaultValue;
    }
}

public static class FileHelper
{
    public static string LoadFileIntoString(string path) => File.ReadAllText(path);
}
