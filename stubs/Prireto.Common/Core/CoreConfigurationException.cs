// Stands in for the maker's Prireto.Common.Core library, which is not served: only the members
// this library calls.
namespace Prireto.Common.Core.Exceptions;

public class CoreConfigurationException(string message) : Exception(message);
