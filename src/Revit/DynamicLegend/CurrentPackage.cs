/*
 * Loads the product package description and finds the installed package that matches the location
 * of the executing assembly, keeping both in static fields. The static constructor throws when
 * either lookup returns null, so any later use of the type fails.
 */
using System.Reflection;

#nullable disable
namespace TalroRo.Revit.DynamicLegend;

internal class CurrentPackage
{
  public static Ac.Products.Package Package;
  public static Ac.Products.InstalledPackageBase InstalledPackage;

  static CurrentPackage()
  {
    CurrentPackage.Package = Ac.Products.Package.Load();
    if (CurrentPackage.Package == null)
      throw new System.Exception("Failed to load product information for software '" + CurrentComponentId.Id + "')");
    // The installed package is matched by this assembly's file path on disk.
    CurrentPackage.InstalledPackage = Ac.Products.InstalledPackageAnalizer.GetInstalledPackage(CurrentPackage.Package, Assembly.GetExecutingAssembly().Location);
    if (CurrentPackage.InstalledPackage == null)
      throw new System.Exception("Failed to load installed product information for software '" + CurrentComponentId.Id + "')");
  }
}
