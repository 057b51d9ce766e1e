#nullable disable
namespace TalroRo.Revit.DynamicLegend;

internal static class GlobalConstantsDL
{
  /// <summary>
  /// The tag of a pick button that deletes what it placed.
  /// </summary>
  public const string Destroy = "Destroy";

  /// <summary>
  /// The distance between two columns of a legend table, in feet.
  /// </summary>
  public const double ColumnWidth = 1.0;

  /// <summary>
  /// The distance between two rows of a legend table, in feet.
  /// </summary>
  public const double RowHeight = 0.5;

  /// <summary>
  /// The text parameter of the legend view that keeps the legend's data.
  /// </summary>
  public const string DataParameterName = "DynamicLegendData";

  public const string LegendComponentsCategory = "Legend Components";

  public const string DetailItemsCategory = "Detail Items";
}
