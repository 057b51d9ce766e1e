/*
 * Holds the identifier used to look up this add-in's component in the product package.
 */
#nullable disable

namespace TalroRo.Revit.DynamicLegend;

internal class CurrentComponentId
{
  public static string Id = "31243EE4-D0F4-4C16-BC5E-A71A159A6943";
}
