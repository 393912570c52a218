/*
 * Names one affected trip in a set of modifications, with an optional start date and start time.
 */
using System;

namespace Prireto.Integration.GTFS.Domain
{
    public sealed class ModifiedTripReference
    {
        public DateOnly? StartDate { get; set; }

        public TimeOnly? StartTime { get; set; }

        /// <summary>
        /// Both ids start as empty strings rather than null.
        /// </summary>
        public string ModificationsId { get; set; } = string.Empty;

        public string AffectedTripId { get; set; } = string.Empty;
    }
}
