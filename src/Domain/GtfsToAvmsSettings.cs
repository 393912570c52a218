/*
 * Plain settings: a background-service flag, plus a flag and directory for writing payloads to
 * files.
 */
namespace Prireto.Integration.GTFS.Domain
{
    public class GtfsToAvmsSettings
    {
        public bool RunOnBackgroundService { get; set; }

        public bool WritePayloadToFile { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public string PayloadDirectory { get; set; } = string.Empty;
    }
}
