/*
 * Geographic helpers: a point-in-polygon test through NetTopologySuite, and decoding of an encoded
 * polyline string into numbered coordinates.
 */
using Prireto.Common.DataAccess.Domain;
using NetTopologySuite.Geometries;

namespace Prireto.Integration.GTFS.Utils;

public static class GeoUtils
{
    public static bool IsPointInPolygon(MTGeoCoordinate point, IList<MTGeoCoordinate> polygon)
    {
        // One extra slot repeats the first vertex to close the ring. Vertices map to X = longitude
        // and Y = latitude.
        var coordinates = new Coordinate[polygon.Count + 1];
        for (var i = 0; i < polygon.Count; i++)
        {
            coordinates[i] = new Coordinate(polygon[i].Longitude, polygon[i].Latitude);
        }
        // Close the ring
        coordinates[polygon.Count] = new Coordinate(polygon[0].Longitude, polygon[0].Latitude);

        var shell = new LinearRing(coordinates);
        var geoPolygon = new NetTopologySuite.Geometries.Polygon(shell);
        var geoPoint = new Point(point.Longitude, point.Latitude);

        // Contains follows OGC semantics, so a point lying exactly on the fence boundary counts as
        // outside.
        return geoPolygon.Contains(geoPoint);
    }

    public static IReadOnlyList<MTGeoCoordinate> DecodePolyline(string encoded)
    {
        var points = new List<MTGeoCoordinate>();
        var index = 0;
        int len = encoded.Length;
        int lat = 0, lng = 0;
        // Decoded points are numbered from 1 in string order.
        var i = 1;
        while (index < len)
        {
            int shift = 0, result = 0, b;
            do
            {
                // Each character minus 63 gives 5 data bits plus a continuation flag (0x20).
                // Chunks are joined lowest bits first.
                b = encoded[index++] - 63;
                result |= (b & 0x1f) << shift;
                shift += 5;
            } while (b >= 0x20);

            // The low bit marks a negative value, e.g. result 3 becomes ~1 = -2 and result 2
            // becomes 1. Values are deltas added to the running lat and lng.
            var dlat = ((result & 1) != 0 ? ~(result >> 1) : (result >> 1));
            lat += dlat;

            shift = 0;
            result = 0;
            do
            {
                b = encoded[index++] - 63;
                result |= (b & 0x1f) << shift;
                shift += 5;
            } while (b >= 0x20);

            var dlng = ((result & 1) != 0 ? ~(result >> 1) : (result >> 1));
            lng += dlng;

            // Running totals are in 1e-5 degrees, e.g. 3850000 becomes 38.5.
            points.Add(new MTGeoCoordinate(i++, (lat / 1E5), (lng / 1E5)));
        }

        return points;
    }
}
