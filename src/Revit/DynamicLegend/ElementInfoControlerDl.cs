using System;
using System.IO;
using TalroRo.CommonControls.HelperClasses;
using TalroRo.Revit.Extentions.Common.Controls.DataSerializations;

#nullable disable
namespace TalroRo.Revit.DynamicLegend;

/// <summary>
/// Where the Dynamic Legend browser keeps its chosen parameters and its grouping: files under the user's
/// application-data folder.
/// </summary>
internal class ElementInfoControlerDl
{
  public static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TalroRo", "DynamicLegend");

  public static string ParametersFileName => Path.Combine(Folder, "Parameters.json");

  public static string GroupingFileName => Path.Combine(Folder, "Grouping.json");

  /// <summary>
  /// The saved grouping, or the default grouping when none is saved.
  /// </summary>
  public void GetFilter(out ElementFilter mainElementFilter, out ElementFilterSelected elementFilterSelected)
  {
    mainElementFilter = File.Exists(GroupingFileName) ? JsonDeserializer<ElementFilter>.DeserializeJsonFromPath(GroupingFileName) ?? new ElementFilter() : new ElementFilter();
    elementFilterSelected = mainElementFilter.DeserializeSelected();
  }

  public void SaveFilter(ElementFilterSelected selected)
  {
    Directory.CreateDirectory(Folder);
    File.WriteAllText(GroupingFileName, JsonDeserializer<ElementFilter>.Serialize(new ElementFilter { Selected = JsonDeserializer<ElementFilterSelected>.Serialize(selected) }));
  }
}
