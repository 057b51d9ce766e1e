// Stand-in for the host program's geometry API (Autodesk.Revit.DB): points and lines, as the project calls them.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public static readonly XYZ Zero = new XYZ(0, 0, 0);
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsAlmostEqualTo(XYZ other, double tolerance = 1e-9)
            => Math.Abs(X - other.X) <= tolerance && Math.Abs(Y - other.Y) <= tolerance && Math.Abs(Z - other.Z) <= tolerance;

        public double DistanceTo(XYZ other) => Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y) + (Z - other.Z) * (Z - other.Z));
        public static XYZ operator +(XYZ a, XYZ b) => new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static XYZ operator -(XYZ a, XYZ b) => new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

        public override string ToString()
            => string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
    }

    public abstract class Curve
    {
        protected XYZ[] Ends;
        public XYZ GetEndPoint(int index) => index == 0 || index == 1 ? Ends[index] : throw new ArgumentOutOfRangeException(nameof(index));
    }

    public class Line : Curve
    {
        /// <summary>The host refuses lines shorter than its tolerance.</summary>
        public const double ShortCurveTolerance = 1.0 / 512;

        public static Line CreateBound(XYZ start, XYZ end)
        {
            if (start.DistanceTo(end) < ShortCurveTolerance)
                throw new ArgumentException("Curve length is too small for Revit's tolerance.");
            return new Line { Ends = new[] { start, end } };
        }
    }
}
