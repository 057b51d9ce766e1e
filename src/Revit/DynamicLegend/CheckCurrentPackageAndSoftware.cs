/*
 * Reports whether the product package and component information can be loaded, and on failure
 * shows a reinstall message plus the exception details.
 */
using System;
using System.Windows.Forms;

using TalroRo.LoggingUtility.ExceptionHandlingForms;

#nullable disable
namespace TalroRo.Revit.DynamicLegend;

internal class CheckCurrentPackageAndSoftware
{
  public static bool Check()
  {
    try
    {
      // Reading these values runs the static constructors of CurrentPackage and CurrentComponent,
      // and any exception they throw arrives wrapped as a TypeInitializationException in the catch
      // below.
      _ = CurrentPackage.Package.Definition.Id;
      _ = CurrentPackage.InstalledPackage.Id;
      _ = CurrentComponent.Component.Definition.Id;
      _ = CurrentComponent.InstalledComponent.Id;
      return true;
    }
    catch (Exception ex)
    {
      MessageBox.Show("Unable to load product information." + Environment.NewLine + "Please try to reinstall this product.");
      ExceptionHandler.Show(ex);
      return false;
    }
  }
}
