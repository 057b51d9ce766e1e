/*
 * Lets hash-based collections compare Revit lines through LineUtils instead of object identity.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace TalroRo.Geometry;

public class LineComparer : IEqualityComparer<Line>
{
    public bool Equals(Line? x, Line? y)
    {
        return LineUtils.AreLinesEqual(x, y);
    }

    public int GetHashCode(Line obj)
    {
        try
        {
            // The hash comes from the start and end point strings joined together.
            return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
        }
        catch
        {
            // ignore
        }

        // Reached only when reading an endpoint throws.
        return obj.GetHashCode();
    }
}
