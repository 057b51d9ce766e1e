// Stand-in for the host program's user-interface API (Autodesk.Revit.UI): the application and its
// active document; the host's own dialogs write their text to standard output.
using System;
using Autodesk.Revit.DB;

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
        public UIDocument(Document document) { Document = document; }
        public Document Document { get; }
    }

    public class UIApplication
    {
        public UIApplication(Document activeDocument) { ActiveUIDocument = new UIDocument(activeDocument); }
        public UIDocument ActiveUIDocument { get; }
    }
}
