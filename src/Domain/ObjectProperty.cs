/*
 * Describes one named property of an entity, with display text, icon and image links, optional
 * coordinates, and optional ordering and visibility, for JSON serialization.
 */
using System.Text.Json.Serialization;

namespace Prireto.Integration.GTFS.Domain
{
    public class ObjectProperty
    {
        public long Id { get; set; }

        /// <summary>
        /// System.Text.Json skips this on both serialize and deserialize, so the owning entity id
        /// never appears in the JSON.
        /// </summary>
        [JsonIgnore]
        public string EntityId { get; set; }

        public string PropertyType { get; set; }

        public string PropertyName { get; set; }

        public string PropertyDescription { get; set; }

        public string IconUrl { get; set; }

        public string ImageUrl { get; set; }

        /// <summary>
        /// Coordinates are held as strings, not numbers.
        /// </summary>
        public string Longitude { get; set; }

        public string Latitude { get; set; }

        public int? Sequence { get; set; }

        public bool? IsVisible { get; set; }
    }
}
