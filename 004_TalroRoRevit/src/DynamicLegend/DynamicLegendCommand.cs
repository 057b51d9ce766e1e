using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

#nullable disable
namespace TalroRo.Revit.DynamicLegend;

/// <summary>
/// The Dynamic Legend command that the ribbon button runs.
/// </summary>
[Transaction(TransactionMode.Manual)]
public class DynamicLegendCommand : IExternalCommand
{
  public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
  {
    if (!CheckCurrentPackageAndSoftware.Check())
      return Result.Failed;
    return Result.Succeeded;
  }
}
