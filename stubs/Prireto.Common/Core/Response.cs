// Stands in for the maker's Prireto.Common.Core library, which is not served: only the members
// this library calls.
namespace Prireto.Common.Core;

/// <summary>
/// The outcome of a call: a value on success, or an error message, with the name of the source.
/// </summary>
public class Response<T>
{
    public bool IsSuccess { get; private init; }
    public T? Value { get; private init; }
    public string Message { get; private init; } = string.Empty;
    public string Source { get; private init; } = string.Empty;

    public static Response<T> Success(T value, string message, string source) =>
        new() { IsSuccess = true, Value = value, Message = message, Source = source };

    public static Response<T> Error(string message, string source) =>
        new() { IsSuccess = false, Message = message, Source = source };
}
