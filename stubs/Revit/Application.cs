// Stand-in for the host program's application, add-in and ribbon API (Autodesk.Revit.ApplicationServices,
// Autodesk.Revit.UI, Autodesk.Revit.Attributes). The ribbon only records what the add-in puts on it.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        /// <summary>Opens a model file of the stand-in's own JSON format (see ModelFile).</summary>
        public Document OpenDocumentFile(string path) => ModelFile.Read(path);
    }
}

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual, ReadOnly }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode) { Mode = mode; }
        public TransactionMode Mode { get; }
    }
}

namespace Autodesk.Revit.UI
{
    public enum Result { Succeeded, Failed, Cancelled }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public class ElementSet : List<Element> { }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; }
    }

    public class UIControlledApplication
    {
        private readonly List<RibbonPanel> _panels = new List<RibbonPanel>();

        public RibbonPanel CreateRibbonPanel(string panelName)
        {
            var panel = new RibbonPanel(panelName);
            _panels.Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels() => _panels;
    }

    public class RibbonPanel
    {
        private readonly List<RibbonItem> _items = new List<RibbonItem>();
        internal RibbonPanel(string name) { Name = name; }
        public string Name { get; }
        public IList<RibbonItem> GetItems() => _items;

        public RibbonItem AddItem(RibbonItemData data)
        {
            RibbonItem item = data is PushButtonData push ? new PushButton(push) : new PulldownButton(data);
            _items.Add(item);
            return item;
        }
    }

    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name, string text) { Name = name; Text = text; }
        public string Name { get; }
        public string Text { get; set; }
    }

    public class PulldownButtonData : RibbonItemData
    {
        public PulldownButtonData(string name, string text) : base(name, text) { }
    }

    public class PushButtonData : RibbonItemData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text)
        {
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    public class RibbonItem
    {
        internal RibbonItem(RibbonItemData data) { Name = data.Name; ItemText = data.Text; }
        public string Name { get; }
        public string ItemText { get; set; }

        /// <summary>The host takes an image source; the stand-in, which runs without WPF, keeps the image itself.</summary>
        public System.Drawing.Image LargeImage { get; set; }
    }

    public class PushButton : RibbonItem
    {
        internal PushButton(PushButtonData data) : base(data) { AssemblyName = data.AssemblyName; ClassName = data.ClassName; }
        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    public class PulldownButton : RibbonItem
    {
        private readonly List<PushButton> _buttons = new List<PushButton>();
        internal PulldownButton(RibbonItemData data) : base(data) { }
        public IList<PushButton> GetItems() => _buttons;

        public PushButton AddPushButton(PushButtonData data)
        {
            var button = new PushButton(data);
            _buttons.Add(button);
            return button;
        }
    }
}
