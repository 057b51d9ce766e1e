using Autodesk.Revit.DB;

namespace TalroRo.Geometry;

public static class LineUtils
{
    /// <summary>
    /// Two lines are equal when their end points match in order within the host's tolerance; two nulls
    /// are equal, one null is not.
    /// </summary>
    public static bool AreLinesEqual(Line x, Line y)
    {
        if (x == null || y == null)
            return x == y;
        return CurveUtils.GetEndPoint(x, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 0))
            && CurveUtils.GetEndPoint(x, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 1));
    }
}

public static class CurveUtils
{
    public static XYZ GetEndPoint(Curve curve, int index) => curve.GetEndPoint(index);
}
