using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using TalroRo.Revit.Extentions.Common.Controls;

#nullable disable
namespace TalroRo.Revit.DynamicLegend;

/// <summary>
/// The Dynamic Legend command that the ribbon button runs: the Create / Edit Legend dialog on the active
/// legend view, with its picks, in one transaction that OK and Adjust View keep and Cancel rolls back.
/// </summary>
[Transaction(TransactionMode.Manual)]
public class DynamicLegendCommand : IExternalCommand
{
  public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
  {
    if (!CheckCurrentPackageAndSoftware.Check())
      return Result.Failed;
    UIApplication uiApp = commandData.Application;
    UIDocument uiDoc = uiApp.ActiveUIDocument;
    Document doc = uiDoc.Document;
    if (uiDoc.ActiveView?.ViewType != ViewType.Legend)
    {
      message = "The active view must be a legend view.";
      return Result.Failed;
    }

    using (Transaction transaction = new Transaction(doc, "Dynamic Legend"))
    {
      transaction.Start();
      Legend legend = new Legend(uiDoc);
      CreateLegendForm form = new CreateLegendForm(uiApp, legend);
      List<ElementInfoCS> categoryElements = SelectCategoryDL.GetCategoryElements(doc, (legend.DynamicLegend.Categories ?? new List<Serialization.CategoryDL>()).Select(c => new ElementId(c.Id)));
      var selected = new HashSet<ElementInfoCS>(uiDoc.Selection.GetElementIds().Select(doc.GetElement).Where(e => e != null).Select(e => new ElementInfoCS(e)));
      DialogResult result = form.ShowDialog(new List<Document> { doc }, categoryElements, selected);
      while (form.ExitCode == CreateLegendForm.ExitCodeEnum.PickColumns || form.ExitCode == CreateLegendForm.ExitCodeEnum.PickRows)
      {
        try
        {
          if (form.ExitCode == CreateLegendForm.ExitCodeEnum.PickColumns)
          {
            Reference picked = uiDoc.Selection.PickObject(ObjectType.Element, "Pick the column template");
            legend.DynamicLegend.Columns.SelectedUID = doc.GetElement(picked.ElementId).UniqueId;
            legend.RegenerateCollumns(form.GetDataGridView());
          }
          else
          {
            legend.PlaceRows(uiDoc.Selection.PickPoint("Pick the point of the first row"), form.GetDataGridView());
          }
        }
        catch (Autodesk.Revit.Exceptions.OperationCanceledException)
        {
        }
        form.ExitCode = CreateLegendForm.ExitCodeEnum.Undefined;
        result = form.ShowDialog(true);
      }

      if (result != DialogResult.OK && form.ExitCode != CreateLegendForm.ExitCodeEnum.AdjustView)
      {
        transaction.RollBack();
        return Result.Cancelled;
      }
      legend.Save();
      transaction.Commit();
      return Result.Succeeded;
    }
  }
}
