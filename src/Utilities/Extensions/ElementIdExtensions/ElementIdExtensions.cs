using Autodesk.Revit.DB;

namespace TalroRo.Utilities.Extensions.ElementIdExtensions;

public static class ElementIdExtensions
{
    /// <summary>
    /// The id's value, as a long whatever width the host gives it.
    /// </summary>
    public static long IntOrLong(this ElementId id) => id.Value;
}
