// A short run through the library parts on a stand-in document: de-duplicating lines, keeping
// inserted-element pairs, loading a family, listing elements of a class, preprocessing failures and
// reading a localized string.
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TalroRo.BimCore.Services.ElementProviders;
using TalroRo.ElementExtentions.StorageClasses;
using TalroRo.Geometry;
using TalroRo.Revit.Extentions.Common;
using TalroRo.Revit.Extentions.Forms;
using TalroRo.SmartBrowser.Mui;

class Program
{
    static void Main()
    {
        var a = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0));
        var lines = new[] { a, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0)), Line.CreateBound(new XYZ(10, 0, 0), new XYZ(0, 0, 0)) };
        Console.WriteLine("Distinct lines: " + lines.Distinct(new LineComparer()).Count() + " of " + lines.Length);

        var document = new Document();
        var app = new UIApplication(document);
        string file = Path.Combine(Path.GetTempPath(), "Example Door.rfa");
        File.WriteAllText(file, "");
        var result = FamilyLoader.LoadFamilyResult.Unknown;
        Family family = FamilyLoader.LoadFamily(app, file, false, ref result);
        Console.WriteLine("LoadFamily: " + result + " (" + family?.Name + ")");
        FamilyLoader.LoadFamily(app, file, false, ref result);
        Console.WriteLine("LoadFamily again: " + result);
        FamilyLoader.LoadFamily(app, file + ".missing", false, ref result);
        Console.WriteLine("LoadFamily of a missing file: " + result);

        var symbols = new ElementsProviderOfType(typeof(FamilySymbol)).Provide(document);
        Console.WriteLine("Family types: " + string.Join(", ", symbols.Select(s => s.Name)));

        var data = new InsertedElementData();
        data.AddItem(family, symbols[0]);
        data.AddItem(symbols[0], family);
        data.Delete(family);
        Console.WriteLine("Inserted pairs left: " + data.Items.Count);

        var failures = new FailuresAccessor(new[] { new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB) });
        Console.WriteLine("Failures: " + new CantReplaceWarningSwallower().PreprocessFailures(failures));

        Console.WriteLine("String: " + SmartBrowserMui.GetString("exampleCode", "no such string, default given"));
    }
}
