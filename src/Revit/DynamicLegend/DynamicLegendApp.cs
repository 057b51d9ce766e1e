using Autodesk.Revit.UI;
using TalroRo.Revit.MenuBuilder;

#nullable disable
namespace TalroRo.Revit.DynamicLegend;

/// <summary>
/// The add-in's start: puts the Dynamic Legend button on the ribbon once the product information loads.
/// </summary>
public class DynamicLegendApp : IExternalApplication
{
  public Result OnStartup(UIControlledApplication application)
  {
    if (!CheckCurrentPackageAndSoftware.Check())
      return Result.Failed;
    DropDownButton button = new DropDownButton("DynamicLegend", "Dynamic Legend");
    button.AddCommand("DynamicLegendCommand", "Dynamic Legend", typeof(DynamicLegendCommand));
    button.Create(application.CreateRibbonPanel("TalroRo"));
    CurrentComponent.SetBitmapForMainButton(button, false);
    return Result.Succeeded;
  }

  public Result OnShutdown(UIControlledApplication application) => Result.Succeeded;
}
