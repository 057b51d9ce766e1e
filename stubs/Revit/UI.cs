// Stand-in for the host program's user-interface API (Autodesk.Revit.UI): the application and its
// active document; the host's own dialogs write their text to standard output, and a pick prints its
// prompt and reads the answer from standard input (no answer is a cancelled pick, as Esc is).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace Autodesk.Revit.UI
{
    public enum TaskDialogResult { None, Ok, Cancel, Close }

    public static class TaskDialog
    {
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            Console.WriteLine("[" + title + "] " + mainInstruction);
            return TaskDialogResult.Close;
        }
    }

    public class UIDocument
    {
        public UIDocument(Document document) { Document = document; Selection = new Selection.Selection(document); }
        public Document Document { get; }
        public Selection.Selection Selection { get; }
        public View ActiveView => Document.ActiveView;
    }

    public class UIApplication
    {
        public UIApplication(Document activeDocument) { ActiveUIDocument = new UIDocument(activeDocument); }
        public UIDocument ActiveUIDocument { get; }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Nothing, Element, PointOnElement }

    public class Selection
    {
        private readonly Document _document;
        internal Selection(Document document) { _document = document; }

        public ICollection<ElementId> GetElementIds() => _document.SelectedIds.ToList();
        public void SetElementIds(ICollection<ElementId> ids) => _document.SelectedIds = ids.ToList();

        /// <summary>Reads an element id; an id that names no element is asked for again.</summary>
        public Reference PickObject(ObjectType objectType, string statusPrompt)
        {
            while (true)
            {
                string answer = Ask(statusPrompt + " (element id)");
                if (long.TryParse(answer, out long id) && _document.GetElement(new ElementId(id)) != null)
                    return new Reference(new ElementId(id));
            }
        }

        /// <summary>Reads a point as "x y" or "x y z".</summary>
        public XYZ PickPoint(string statusPrompt)
        {
            while (true)
            {
                var parts = Ask(statusPrompt + " (x y)").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                var values = parts.Select(p => double.TryParse(p, NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : double.NaN).ToList();
                if ((values.Count == 2 || values.Count == 3) && !values.Contains(double.NaN))
                    return new XYZ(values[0], values[1], values.Count == 3 ? values[2] : 0);
            }
        }

        private static string Ask(string prompt)
        {
            Console.WriteLine(prompt + ":");
            return Console.ReadLine() ?? throw new Autodesk.Revit.Exceptions.OperationCanceledException("The pick was cancelled.");
        }
    }
}

namespace Autodesk.Revit.DB
{
    public class Reference
    {
        public Reference(ElementId elementId) { ElementId = elementId; }
        public ElementId ElementId { get; }
    }
}

namespace Autodesk.Revit.Exceptions
{
    public class OperationCanceledException : Exception
    {
        public OperationCanceledException(string message) : base(message) { }
    }
}
