// Stand-in for the host program's views and annotations (Autodesk.Revit.DB).
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum ViewType { Undefined, FloorPlan, Legend, DraftingView, Schedule, ThreeD }

    public class View : Element
    {
        public ViewType ViewType { get; set; }
    }

    public class TextNote : Element
    {
        public string Text { get; set; }
    }

    public static class ElementTransformUtils
    {
        /// <summary>Copies the element, moved by the translation; the copy has a new id and unique id.</summary>
        public static System.Collections.Generic.ICollection<ElementId> CopyElement(Document document, ElementId elementId, XYZ translation)
        {
            Element copy = document.GetElement(elementId).Clone();
            copy.UniqueId = null;
            if (copy.Location is LocationPoint point)
                copy.Location = new LocationPoint(point.Point + translation);
            return new[] { document.Add(copy).Id }.ToList();
        }
    }
}
