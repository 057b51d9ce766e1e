using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Newtonsoft.Json;
using TalroRo.Revit.Extentions.Common.Controls;

#nullable disable
namespace TalroRo.Revit.DynamicLegend.Serialization;

/// <summary>
/// A dynamic legend's data, kept as JSON on its legend view.
/// </summary>
internal class DynamicLegendData
{
  [JsonIgnore]
  public Document Document { get; set; }

  public Block StartBlock { get; set; } = new Block();
  public Block ColumnsBlock { get; set; } = new Block();
  public Block RowsBlock { get; set; } = new Block();
  public ColumnsData Columns { get; set; } = new ColumnsData();
  public List<CategoryDL> Categories { get; set; }
  public List<ParameterInfo> SelectedParameters { get; set; }
  public int RowsPerPage { get; set; }
  public bool AddRowNumber { get; set; }
  public bool AddGrandTotals { get; set; }
  public List<string> GroupFields { get; set; }

  public void AddCategory(Category category)
  {
    Categories ??= new List<CategoryDL>();
    Categories.Add(new CategoryDL { Id = category.Id.Value, Name = category.Name });
  }

  /// <summary>
  /// The block's legend components that are still in the document.
  /// </summary>
  public List<Element> GetLegendComponents(Block block)
  {
    return block.GetElements(Document).Where(e => e.Category?.Name == GlobalConstantsDL.LegendComponentsCategory).ToList();
  }

  /// <summary>
  /// Takes the rows per page from the box's text; text that is not a whole number gives 0.
  /// </summary>
  public void SetRowsPerPage(string text)
  {
    RowsPerPage = int.TryParse(text, out int rows) ? rows : 0;
  }
}

/// <summary>
/// Placed elements, by unique id.
/// </summary>
internal class Block
{
  public List<string> UIDs { get; set; } = new List<string>();

  public List<Element> GetElements(Document document)
  {
    return UIDs.Select(document.GetElement).Where(e => e != null).ToList();
  }

  /// <summary>
  /// Deletes the block's elements, but never those of the start block nor the column template; the
  /// block is emptied unless keepUIDs.
  /// </summary>
  public void DeleteElements(Document document, Block startBlock, ColumnsData columns, bool keepUIDs)
  {
    foreach (Element element in GetElements(document))
    {
      if (!startBlock.UIDs.Contains(element.UniqueId) && element.UniqueId != columns.SelectedUID)
        document.Delete(element.Id);
    }
    if (!keepUIDs)
      UIDs.Clear();
  }
}

internal class ColumnsData
{
  /// <summary>
  /// The unique id of the column template element.
  /// </summary>
  public string SelectedUID { get; set; }
}

internal class CategoryDL
{
  public long Id { get; set; }
  public string Name { get; set; }
}
