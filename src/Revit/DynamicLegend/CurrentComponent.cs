/*
 * Resolves this add-in's component in the loaded product package and in its installed counterpart,
 * and sets the large image of a drop-down button from that component. The static constructor runs
 * on first use, relies on CurrentPackage having loaded, and throws if any lookup comes back null,
 * which leaves the type unusable. SetBitmapForMainButton starts from an embedded resource image.
 * It swaps in a file named by the component's ImageFileName parameter when that file exists beside
 * the executing assembly, and can overlay an update badge.
 */
using System.IO;
using System.Reflection;

using TalroRo.Revit.DynamicLegend.Properties;

#nullable disable
namespace TalroRo.Revit.DynamicLegend;

internal class CurrentComponent
{
  public static Ac.Products.Component Component;
  public static Ac.Products.InstalledComponent InstalledComponent;

  static CurrentComponent()
  {
    // Touching CurrentPackage.Package first runs that class's static constructor, which already
    // throws on a failed load, so this check is a second guard.
    if (CurrentPackage.Package == null)
      throw new System.Exception("Failed to load product information for software '" + CurrentComponentId.Id + "')");
    CurrentComponent.Component = CurrentPackage.Package.Components.GetComponent(CurrentComponentId.Id);
    if (CurrentComponent.Component == null)
      throw new System.Exception(
        "Software '" + CurrentComponentId.Id + "' not found in product '" + CurrentPackage.Package.Definition.Id + "')");
    if (CurrentPackage.InstalledPackage == null)
      throw new System.Exception("Failed to load installed product information for software '" + CurrentComponentId.Id + "')");
    CurrentComponent.InstalledComponent = CurrentPackage.InstalledPackage.InstalledComponents.GetInstalledComponent(CurrentComponentId.Id);
    if (CurrentComponent.InstalledComponent == null)
      throw new System.Exception(
        "Installed Software '" + CurrentComponentId.Id + "' not found in product '" + CurrentPackage.InstalledPackage.Id + "')");
  }

  internal static void SetBitmapForMainButton(TalroRo.Revit.MenuBuilder.DropDownButton mainButton, bool update)
  {
    mainButton.LargeImage = Resources.DL;
    try
    {
      string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
      // When the parameter is absent or names a missing file, the embedded image set above stays
      // on the button.
      string imageFileName = CurrentComponent.Component.Parameters.GetValue("ImageFileName");
      if (imageFileName != null)
      {
        string path = Path.Combine(directoryName, imageFileName);
        if (File.Exists(path))
        {
          mainButton.LargeImage = new System.Drawing.Bitmap(path);
        }
      }
    }
    catch
    {
    }
    // The badge is added only when an update is flagged, and an exception in either image step is
    // swallowed, so the button keeps whatever image it already had.
    if (!update)
      return;
    try
    {
      System.Drawing.Image largeImage = mainButton.LargeImage;
      TalroRo.Utilities.ImageUtils.AddUpdateImage(ref largeImage, Resources.RecommendedUpdate32);
      mainButton.LargeImage = new System.Drawing.Bitmap(largeImage);
    }
    catch
    {
    }
  }
}
