/*
 * Wraps a nullable list of onward calls; the parameterless constructor starts with an empty list,
 * not null.
 */
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain.API;

public class OnwardCalls
{
    public OnwardCalls() : this([]) { }

    public OnwardCalls(IList<OnwardCall>? onwardCalls)
    {
        OnwardCall = onwardCalls;
    }

    public IList<OnwardCall>? OnwardCall { get; set; }
}
