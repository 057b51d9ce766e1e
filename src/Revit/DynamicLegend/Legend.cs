using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TalroRo.CommonControls.HelperClasses;
using TalroRo.ElementExtentions;
using TalroRo.Revit.DynamicLegend.Interfaces;
using TalroRo.Revit.DynamicLegend.Serialization;

#nullable disable
namespace TalroRo.Revit.DynamicLegend;

/// <summary>
/// A dynamic legend on a legend view: its start block (the model of one row), its header row and rows,
/// and the data that the view keeps for it.
/// </summary>
internal class Legend
{
  public enum DataExtractionType { Full, Partial }

  public enum LegendPagesDataExtractionType { Undefined, ParameterList, GridRows }

  /// <summary>
  /// The grid's rows, page by page.
  /// </summary>
  public class LegendPagesData
  {
    public List<List<DataGridViewRow>> Pages = new List<List<DataGridViewRow>>();
  }

  private readonly UIDocument _uiDocument;

  public DynamicLegendData DynamicLegend;
  public Document DbDocument;
  public Autodesk.Revit.DB.View View;
  public DataExtractionType DataExtraction = DataExtractionType.Full;

  /// <summary>
  /// The dialog that works on this legend.
  /// </summary>
  public ILegendCaller Caller;

  /// <summary>
  /// The legend of the active view: the data kept on the view, or a new legend whose start block is the
  /// current selection and whose categories are those of its legend components' types.
  /// </summary>
  public Legend(UIDocument uiDocument)
  {
    _uiDocument = uiDocument;
    DbDocument = uiDocument.Document;
    View = uiDocument.ActiveView;
    string kept = View?.LookupParameter(GlobalConstantsDL.DataParameterName)?.AsString();
    DynamicLegend = string.IsNullOrEmpty(kept) ? null : JsonDeserializer<DynamicLegendData>.DeserializeJson(kept);
    if (DynamicLegend == null)
    {
      DynamicLegend = new DynamicLegendData { Document = DbDocument };
      DynamicLegend.StartBlock.UIDs = uiDocument.Selection.GetElementIds().Select(id => DbDocument.GetElement(id)?.UniqueId).Where(u => u != null).ToList();
      foreach (Element component in DynamicLegend.GetLegendComponents(DynamicLegend.StartBlock))
      {
        Category category = component.GetParameterValueAsElement(BuiltInParameter.LEGEND_COMPONENT)?.Category;
        if (category != null && DynamicLegend.Categories?.Any(c => c.Id == category.Id.Value) != true)
          DynamicLegend.AddCategory(category);
      }
    }
    DynamicLegend.Document = DbDocument;
  }

  /// <summary>
  /// Writes the legend's data into the view's data parameter.
  /// </summary>
  public bool Save()
  {
    return View?.LookupParameter(GlobalConstantsDL.DataParameterName)?.Set(JsonDeserializer<DynamicLegendData>.Serialize(DynamicLegend)) == true;
  }

  /// <summary>
  /// The legend's categories (Id, Name); null when it has none.
  /// </summary>
  public DataTable GetCategories()
  {
    if (DynamicLegend.Categories == null || DynamicLegend.Categories.Count == 0)
      return null;
    var table = new DataTable();
    table.Columns.Add("Id", typeof(long));
    table.Columns.Add("Name", typeof(string));
    foreach (CategoryDL category in DynamicLegend.Categories)
      table.Rows.Add(category.Id, category.Name);
    return table;
  }

  /// <summary>
  /// The element types of the category: Name, and AGAElementHid holding the type itself.
  /// </summary>
  public DataTable GetElementTypesData(long categoryId)
  {
    var table = new DataTable();
    table.Columns.Add("Name", typeof(string));
    table.Columns.Add("AGAElementHid", typeof(object));
    foreach (ElementType type in new FilteredElementCollector(DbDocument).OfClass(typeof(ElementType)).Cast<ElementType>()
      .Where(t => t.Category?.Id.Value == categoryId).OrderBy(t => t.Name))
      table.Rows.Add(type.Name, type);
    return table;
  }

  /// <summary>
  /// The directions a legend component can be seen from (Name, Value).
  /// </summary>
  public static DataTable GetLegenComponentViews()
  {
    var table = new DataTable();
    table.Columns.Add("Name", typeof(string));
    table.Columns.Add("Value", typeof(int));
    string[] names = { "Floor Plan", "Elevation: Front", "Elevation: Back", "Elevation: Left", "Elevation: Right", "Section" };
    for (int i = 0; i < names.Length; i++)
      table.Rows.Add(names[i], i + 1);
    return table;
  }

  /// <summary>
  /// The grid's visible columns in display order.
  /// </summary>
  public static List<DataGridViewColumn> GetColumns(DataGridView grid)
  {
    return grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
  }

  public List<Element> GetDetailItems(Block block)
  {
    return block.GetElements(DbDocument).Where(e => e.Category?.Name == GlobalConstantsDL.DetailItemsCategory).ToList();
  }

  public void RegenerateView(SubTransaction subTransaction)
  {
    subTransaction.Commit();
    DbDocument.Regenerate();
  }

  public void DeleteColumns()
  {
    DynamicLegend.ColumnsBlock.DeleteElements(DbDocument, DynamicLegend.StartBlock, DynamicLegend.Columns, false);
  }

  public void DeleteRows()
  {
    DynamicLegend.RowsBlock.DeleteElements(DbDocument, DynamicLegend.StartBlock, DynamicLegend.Columns, false);
  }

  /// <summary>
  /// Selects the start block's elements in the host.
  /// </summary>
  public void SetLegendBlockSelectedElements()
  {
    _uiDocument.Selection.SetElementIds(DynamicLegend.StartBlock.GetElements(DbDocument).Select(e => e.Id).ToList());
  }

  /// <summary>
  /// The header texts: the number column first when rows are numbered, then the grid's columns.
  /// </summary>
  public List<string> GetHeaderTexts(DataGridView grid)
  {
    var texts = GetColumns(grid).Select(c => c.HeaderText).ToList();
    if (DynamicLegend.AddRowNumber)
      texts.Insert(0, "#");
    return texts;
  }

  /// <summary>
  /// Places the header row: copies of the column template one column width apart, each with its
  /// column's header text.
  /// </summary>
  public void RegenerateCollumns(DataGridView grid)
  {
    Element template = DbDocument.GetElement(DynamicLegend.Columns.SelectedUID);
    if (template == null)
      return;
    List<string> texts = GetHeaderTexts(grid);
    for (int i = 0; i < texts.Count; i++)
    {
      ElementId id = ElementTransformUtils.CopyElement(DbDocument, template.Id, new XYZ(i * GlobalConstantsDL.ColumnWidth, 0, 0)).First();
      Element copy = DbDocument.GetElement(id);
      if (copy is TextNote note)
        note.Text = texts[i];
      DynamicLegend.ColumnsBlock.UIDs.Add(copy.UniqueId);
    }
  }

  /// <summary>
  /// The caller's grid rows split by RowsPerPage; one page when it is 0 or less.
  /// </summary>
  public LegendPagesData GetPagesData(ref LegendPagesDataExtractionType dataExtractionType)
  {
    DataGridView grid = Caller?.GetDataGridView();
    if (grid == null)
      return null;
    dataExtractionType = LegendPagesDataExtractionType.GridRows;
    var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
    int perPage = DynamicLegend.RowsPerPage > 0 ? DynamicLegend.RowsPerPage : Math.Max(rows.Count, 1);
    var data = new LegendPagesData();
    for (int i = 0; i < rows.Count || data.Pages.Count == 0; i += perPage)
      data.Pages.Add(rows.Skip(i).Take(perPage).ToList());
    return data;
  }

  /// <summary>
  /// Places a row per grid row, page by page: a copy of the start block at the point, one row height
  /// lower per row (pages side by side, one table width apart: from the point to the last header cell,
  /// and one column more), showing the row element's type, and
  /// under each header cell a copy of the column template with the row's value (the row number first
  /// when rows are numbered). With grand totals, a last row sums each column whose values are numbers.
  /// </summary>
  public void PlaceRows(XYZ point, DataGridView grid)
  {
    LegendPagesDataExtractionType extraction = LegendPagesDataExtractionType.Undefined;
    LegendPagesData pages = GetPagesData(ref extraction);
    Element template = DbDocument.GetElement(DynamicLegend.Columns.SelectedUID);
    List<Element> header = DynamicLegend.ColumnsBlock.GetElements(DbDocument);
    List<Element> startBlock = DynamicLegend.StartBlock.GetElements(DbDocument);
    if (pages == null || template == null || startBlock.Count == 0)
      return;
    List<DataGridViewColumn> columns = GetColumns(grid);
    int numberColumns = DynamicLegend.AddRowNumber ? 1 : 0;
    double tableWidth = Math.Max(0, header.Select(h => Location(h).X).DefaultIfEmpty(point.X).Max() - point.X) + GlobalConstantsDL.ColumnWidth;
    XYZ origin = Location(startBlock[0]);
    var sums = new double[columns.Count];
    bool[] numeric = columns.Select(c => true).ToArray();
    int rowNumber = 0;
    double y = point.Y;
    XYZ lastPage = point;
    for (int p = 0; p < pages.Pages.Count; p++)
    {
      lastPage = new XYZ(point.X + p * tableWidth, point.Y, point.Z);
      for (int i = 0; i < pages.Pages[p].Count; i++)
      {
        DataGridViewRow row = pages.Pages[p][i];
        y = point.Y - i * GlobalConstantsDL.RowHeight;
        ElementType type = (row.Cells[ElementBrowserDL.ElementColumnName].Value as Extentions.Common.Controls.ElementInfoCS)?.ElementType;
        foreach (Element element in startBlock)
        {
          Element copy = Copy(element, new XYZ(lastPage.X, y, point.Z) - origin);
          if (type != null && copy.Category?.Name == GlobalConstantsDL.LegendComponentsCategory)
            copy.SetParameterValue(BuiltInParameter.LEGEND_COMPONENT, type.Id);
          else if (type != null && copy.Category?.Name == GlobalConstantsDL.DetailItemsCategory)
            ElementUtils.ParameterUtilsAc.CopyAllInstanceOrTypeParameters(type, copy);
        }
        rowNumber++;
        var values = new List<string>();
        if (numberColumns == 1)
          values.Add(rowNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));
        for (int c = 0; c < columns.Count; c++)
        {
          string value = row.Cells[columns[c].Index].Value?.ToString() ?? "";
          values.Add(value);
          if (double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double number))
            sums[c] += number;
          else
            numeric[c] = false;
        }
        PlaceCells(template, header, values, lastPage.X - point.X, y);
      }
    }
    if (DynamicLegend.AddGrandTotals && rowNumber > 0)
    {
      var totals = sums.Select((sum, c) => numeric[c] ? sum.ToString(System.Globalization.CultureInfo.InvariantCulture) : null).ToList();
      if (numberColumns == 1)
        totals.Insert(0, "Total");
      PlaceCells(template, header, totals, lastPage.X - point.X, y - GlobalConstantsDL.RowHeight);
    }
  }

  private void PlaceCells(Element template, List<Element> header, List<string> values, double pageOffset, double y)
  {
    for (int k = 0; k < values.Count && k < header.Count; k++)
    {
      if (values[k] == null)
        continue;
      XYZ cell = Location(header[k]);
      Element copy = Copy(template, new XYZ(cell.X + pageOffset, y, cell.Z) - Location(template));
      if (copy is TextNote note)
        note.Text = values[k];
    }
  }

  private Element Copy(Element element, XYZ translation)
  {
    Element copy = DbDocument.GetElement(ElementTransformUtils.CopyElement(DbDocument, element.Id, translation).First());
    DynamicLegend.RowsBlock.UIDs.Add(copy.UniqueId);
    return copy;
  }

  private static XYZ Location(Element element) => (element.Location as LocationPoint)?.Point ?? XYZ.Zero;
}
