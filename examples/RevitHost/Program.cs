// The host example: plays Revit's part for the Dynamic Legend add-in. It opens the model file named on
// the command line, starts the add-in, prints the ribbon it built and runs the button's command (picks
// are typed at its prompts), then prints what the active view shows and, with --save, writes the model
// back to its file.
using System;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TalroRo.Revit.DynamicLegend;

class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.WriteLine("usage: RevitHost.exe <model.json> [--save]");
            return 2;
        }
        Document document = new Application().OpenDocumentFile(args[0]);
        Console.WriteLine("Opened " + document.Title + ", active view: " + document.ActiveView?.Name);

        var ribbon = new UIControlledApplication();
        Console.WriteLine("Add-in start: " + new DynamicLegendApp().OnStartup(ribbon));
        PushButton command = null;
        foreach (RibbonPanel panel in ribbon.GetRibbonPanels())
        {
            Console.WriteLine("Panel " + panel.Name);
            foreach (PulldownButton button in panel.GetItems().OfType<PulldownButton>())
            {
                Console.WriteLine("  Button " + button.ItemText + ", image " + button.LargeImage?.Width + "x" + button.LargeImage?.Height);
                foreach (PushButton item in button.GetItems())
                {
                    Console.WriteLine("    Command " + item.ItemText + " (" + item.ClassName + ")");
                    command ??= item;
                }
            }
        }
        if (command == null)
            return 1;

        var externalCommand = (IExternalCommand)Assembly.LoadFrom(command.AssemblyName).CreateInstance(command.ClassName);
        string message = "";
        Result result = externalCommand.Execute(new ExternalCommandData(new UIApplication(document)), ref message, new ElementSet());
        Console.WriteLine("Command result: " + result + (message.Length > 0 ? " (" + message + ")" : ""));
        Console.WriteLine("View " + document.ActiveView?.Name + ":");
        foreach (Element e in new FilteredElementCollector(document).Where(e => e.OwnerViewId == document.ActiveView?.Id))
        {
            string shows = e is TextNote note ? "\"" + note.Text + "\"" : document.GetElement(e.LookupParameter("LEGEND_COMPONENT")?.AsElementId() ?? e.GetTypeId())?.Name;
            XYZ at = (e.Location as LocationPoint)?.Point;
            Console.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "  {0,-7} {1,-15} {2,-18} {3,-14} ({4:0.##}, {5:0.##})",
                e.Id, e.GetType().Name, e.Category?.Name, shows, at?.X, at?.Y));
        }
        if (args.Contains("--save"))
        {
            document.SaveAs(args[0]);
            Console.WriteLine("Saved " + args[0]);
        }
        return result == Result.Failed ? 1 : 0;
    }
}
