/*
 * Applies a ProjNet coordinate transform to every vertex of an NTS geometry in place, changing X
 * and Y only.
 */
using NetTopologySuite.Geometries;
using ProjNet.CoordinateSystems.Transformations;

namespace Prireto.Integration.GTFS.Utils;

public class MathTransformFilter: ICoordinateSequenceFilter
{
    private readonly MathTransform _transform;
    public MathTransformFilter(MathTransform transform)
    {
        this._transform = transform;
    }
    public void Filter(CoordinateSequence seq, int index)
    {
        var p = _transform.Transform(new[] { seq.GetX(index), seq.GetY(index)  });
        seq.SetX(index, p[0]);
        seq.SetY(index, p[1]);
    }
    /// <summary>
    /// Never set, so it stays false and NTS visits every coordinate; GeometryChanged being true
    /// makes NTS refresh cached envelopes.
    /// </summary>
    public bool Done { get; }
    public bool GeometryChanged => true;
}
